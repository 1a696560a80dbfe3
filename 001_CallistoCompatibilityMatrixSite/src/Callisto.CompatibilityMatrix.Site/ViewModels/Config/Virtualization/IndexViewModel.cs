/*
 * Runs the virtualization list page. Load replaces Items with rows from the virtualizations
 * service. Add opens the Create modal and appends the created entry on confirm. Each Item opens
 * the Update modal and patches itself from the returned GetResponse. Rows are updated in memory
 * only, with no reload from the service, and each Item holds the shared modal service so it can
 * open its own dialog.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.Virtualization;
using Callisto.CompatibilityMatrix.Site.Components.Config.Virtualization;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.Virtualization;

internal class IndexViewModel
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
            this.IsLoading = true;

            var service = serviceFactory.CreateVirtualizationsService();

            var response = await service.List();

            // Items is rebuilt as a new list on every Load, so rows appended by Add are replaced
            // by the service's current list.
            this.Items = response.Items.Select(x =>
            {
                return new Item(this.modalService)
                {
                    ID = x.ID,
                    Product = x.Product,
                };
            }).ToList();
        }
        finally
        {
            this.IsLoading = false;
        }
    }

    public async Task Add()
    {
        var result = await this.modalService.Show<Create>("Add Virtualization");

        if (result.Result == ModalResult.Confirm)
        {
            // A null or non-CreateResponse payload is ignored and no row is added.
            var createdVirtualization = result.Data as CreateResponse;

            if (createdVirtualization != null)
            {
                this.Items.Add(new Item(this.modalService)
                {
                    ID = createdVirtualization.ID,
                    Product = createdVirtualization.Product,
                });
            }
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
            // The ID parameter is keyed by nameof(Update.ID), which matches the Update component's
            // property name.
            var result = await this.modalService.Show<Update>("Edit Virtualization", parameters: new()
            {
                { nameof(Update.ID), this.ID },
            });

            if (result.Result == ModalResult.Confirm)
            {
                // The Update modal's Save supplies a GetResponse built from its own ID and
                // Product, so the row takes those values without fetching them again.
                var updatedVirt = result.Data as GetResponse;

                if (updatedVirt != null)
                {
                    this.ID = updatedVirt.ID;
                    this.Product = updatedVirt.Product;
                }
                
            }
        }

        public int ID { get; set; }

        public string? Product { get; set; }

        public bool ShowChildContent { get; set; }
    }
}
