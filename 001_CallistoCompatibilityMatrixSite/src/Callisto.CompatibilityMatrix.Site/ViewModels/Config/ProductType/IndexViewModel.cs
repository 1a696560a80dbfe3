/*
 * Holds the product type list page. Load replaces Items with rows built from the service's list.
 * Add opens the Create modal and appends the new row on confirm. Each Item opens the Update modal
 * and patches itself on confirm. Rows change only in memory after a modal, with no reload from the
 * service, and every Item keeps the shared modal service so it can open its own edit dialog.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.ProductType;
using Callisto.CompatibilityMatrix.Site.Components.Config.ProductType;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ProductType;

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

            var service = serviceFactory.CreateProductTypesService();

            var response = await service.List();

            // Items is replaced by a new list rather than cleared, so code holding the old
            // collection keeps the old rows.
            this.Items = response.Items.Select(x =>
            {
                return new Item(this.modalService)
                {
                    ID = x.ID,
                    Name = x.Name,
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
        var result = await this.modalService.Show<Create>("Add Product Type");

        if (result.Result == ModalResult.Confirm)
        {
            // The as-cast yields null when Data is missing or of another type, and then no row is
            // added.
            var createdType = result.Data as CreateResponse;

            if (createdType != null)
            {
                this.Items.Add(new Item(this.modalService)
                {
                    ID = createdType.ID,
                    Name = createdType.Name,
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
            // The parameter key comes from nameof(Update.ID), so it follows the Update component's
            // ID property name.
            var result = await this.modalService.Show<Update>("Edit Product Type", parameters: new()
            {
                { nameof(Update.ID), this.ID },
            });

            if (result.Result == ModalResult.Confirm)
            {
                // Only a GetResponse payload updates this row; anything else leaves ID and Name
                // unchanged.
                var updatedType = result.Data as GetResponse;

                if (updatedType != null)
                {
                    this.ID = updatedType.ID;
                    this.Name = updatedType.Name;
                }

            }
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public bool ShowChildContent { get; set; }
    }
}
