/*
 * Holds the mobile browser list page. Load replaces Items with one Item per entry from the
 * service. Add opens the Create component in a modal and appends a row when the modal returns OK
 * with a CreateResponse. Each Item keeps the shared modal service, so it can open the Update
 * component for itself and refresh its own ID and Name from the GetResponse that modal returns.
 * Changes are applied to the in-memory rows only; the list is not fetched again after an add or an
 * edit.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileBrowser;
using Callisto.CompatibilityMatrix.Site.Components.Config.MobileBrowser;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileBrowser
{
    internal class IndexViewModel
    {
        private readonly IModalService modalService;
        private readonly Services.IServiceFactory serviceFactory;

        public ICollection<Item> Items { get; set; } = new List<Item>();

        public IndexViewModel(IModalService modalService, Services.IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load()
        {
            try
            {
                IsLoading = true;

                ListResponse response = await serviceFactory.CreateMobileBrowsersService().List();

                // Assigns a new list instead of clearing the old one, so the previous collection
                // object is left as it was.
                Items = response.Items.Select(x => new Item(modalService) { ID = x.ID, Name = x.Name }).ToList();
            }
            finally
            {
                IsLoading = false;
            }
        }

        public async Task Add()
        {
            ModalResponse response = await modalService.Show<Components.Config.MobileBrowser.Create>("Add Mobile Browser");

            // A cancelled or failed create returns a result other than OK, so nothing is added.
            // The type check also skips OK responses whose data is not a CreateResponse.
            if(response.Result == ModalResult.OK)
            {
                if(response.Data is CreateResponse data)
                {
                    Items.Add(new Item(modalService) { ID = data.ID, Name = data.Name });
                }
            }
        }

        public bool IsLoading { get; private set; }

        /// <summary>
        /// One table row. ShowChildContent is only stored here, for the table to read.
        /// </summary>
        public class Item : ITableViewModel
        {
            private readonly IModalService modalService;

            public Item(IModalService modalService)
            {
                this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            }

            public async Task Edit()
            {
                // The parameter key is "ID", taken from nameof on the Update model, and it carries
                // this row's ID so the Update component knows which record to load.
                ModalResponse response = await modalService.Show<Components.Config.MobileBrowser.Update>("Edit Mobile Browser", new Dictionary<string, object>
                {
                    { nameof(Update.Model.ID), ID }
                });

                if (response.Result == ModalResult.OK)
                {
                    if (response.Data is GetResponse data)
                    {
                        ID = data.ID;
                        Name = data.Name;
                    }
                }
            }

            public Guid ID { get; set; }
            public string Name { get; set; }
            public bool ShowChildContent { get; set; }
        }
    }
}
