/*
 * Holds the table of mobile operating systems and the actions on it. Load replaces Items with one
 * Item per entry from the service's List call. Add opens the Create modal and appends a row only
 * when that modal closes with OK and a CreateResponse. Each Item's Edit opens the Update modal
 * with its own ID and overwrites its fields from the returned GetResponse. Nothing reloads after
 * an add or an edit, so Items follows the server only through these local updates.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileOperatingSystem;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileOperatingSystem
{
    internal class IndexViewModel
    {
        private readonly IModalService modalService;
        private readonly IServiceFactory serviceFactory;

        /// <summary>
        /// Starts as an empty list, never null; Load swaps in a new list rather than clearing this
        /// one, and Add appends to whichever list is current.
        /// </summary>
        public ICollection<Item> Items { get; set; } = new List<Item>();

        public bool IsLoading { get; private set; }

        public IndexViewModel(IModalService modalService, IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load()
        {
            try
            {
                IsLoading = true;

                var response = await serviceFactory.CreateMobileOperatingSystemsService().List();
                // If List throws, this assignment is skipped and the earlier Items stay in place.
                Items = response.Items.Select(x => new Item(modalService)
                {
                    ID = x.ID,
                    Name = x.Name
                }).ToList();
            }
            finally
            {
                IsLoading = false;
            }
        }

        public async Task Add()
        {
            var response = await modalService.Show<Site.Components.Config.MobileOperatingSystem.Create>("Add Mobile Operating System");
            if (response.Result == ModalResult.OK)
            {
                // A cancelled modal, or data of any other type, leaves Items unchanged.
                if (response.Data is CreateResponse data)
                {
                    Items.Add(new Item(modalService)
                    {
                        ID = data.ID,
                        Name = data.Name
                    });
                }
            }
        }

        public class Item : ITableViewModel
        {
            private readonly IModalService modalService;

            public Guid ID { get; set; }

            public string? Name { get; set; }

            public bool ShowChildContent { get; set; }

            public Item(IModalService modalService)
            {
                this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            }

            public async Task Edit()
            {
                // The "ID" key is passed as a parameter to the Update component so it knows which
                // record to edit.
                var response = await modalService.Show<Site.Components.Config.MobileOperatingSystem.Update>("Edit Mobile OperatingSystem", new Dictionary<string, object>
                {
                    { "ID", ID }
                });

                if (response.Result == ModalResult.OK)
                {
                    // Only a GetResponse is copied back; on Cancel the row keeps its old ID and
                    // Name.
                    if (response.Data is GetResponse data)
                    {
                        ID = data.ID;
                        Name = data.Name;
                    }
                }
            }
        }
    }
}
