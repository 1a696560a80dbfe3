/*
 * Drives the mobile BES license table, keyed by Guid. Load rebuilds Items from the service list.
 * Add opens the Create modal and appends the returned license on OK. Each row's Edit opens the
 * Update modal with its ID and copies the saved ID and Name back. Every row gets the parent's
 * modal service so it can open its own dialog. The list is not refetched after add or edit, so
 * only modal results change it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileBESLicense;

class IndexViewModel
{
    private readonly IModalService modalService;
    private readonly IServiceFactory serviceFactory;

    public ICollection<Item> Items { get; set; } = new List<Item>();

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
            var listResult = await this.serviceFactory.CreateMobileBESLicensesService().List();
            // Assigning a new list drops all previous rows and their ShowChildContent state.
            Items = listResult.Items.Select(x => new Item(modalService)
            {
                ID = x.ID, Name = x.Name
            }).ToList();
        }
        finally
        {
            IsLoading = false;
        }
    }

    public async Task Add()
    {
        var result = await this.modalService.Show<Components.Config.MobileBESLicense.Create>("Add Mobile BES License");
        if (result.Result == ModalResult.OK)
        {
            // When the modal is cancelled or its data is not a mobile BES CreateResponse, Items
            // stays as it was.
            if (result.Data is Shared.Model.Config.MobileBESLicense.CreateResponse newItem) Items.Add(new Item(modalService)
            {
                ID = newItem.ID, Name = newItem.Name
            });
        }
    }

    public bool IsLoading { get; private set; }

    public class Item : ITableViewModel
    {
        private readonly IModalService modalService;

        public Item(IModalService modalService)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        }

        public async Task Edit()
        {
            var options = new Dictionary<string, object>();
            // The Guid ID is boxed into the options dictionary as the single entry, under the key
            // "ID".
            options.Add("ID", ID);

            var result = await this.modalService.Show<Components.Config.MobileBESLicense.Update>("Edit Mobile BES License", options);
            if (result.Result == ModalResult.OK)
            {
                // Only a mobile BES GetResponse is copied into the row; the matching update view
                // model sends that type on OK.
                if (result.Data is Shared.Model.Config.MobileBESLicense.GetResponse updatedItem)
                {
                    ID = updatedItem.ID;
                    Name = updatedItem.Name;
                }
            }
        }

        public Guid ID { get; set; }
        public string Name { get; set; }
        public bool ShowChildContent { get; set; }
    }
}
