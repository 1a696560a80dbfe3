using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.ApplicationPublishingProduct;
using Callisto.CompatibilityMatrix.Site.Components.Config.ApplicationPublishingProduct;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ApplicationPublishingProduct;

/// <summary>
/// Feeds the list page of application publishing products. Load fetches the full list and rebuilds
/// Items; Add opens the Create modal and appends the returned product locally without reloading,
/// and each Item opens the Update modal and patches its own ID and Name from the result. Each Item
/// gets the same modal service so it can open its own edit dialog. IsLoading covers Load only.
/// </summary>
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

            var service = serviceFactory.CreateApplicationPublishingProductsService();

            var response = await service.List();

            // Replaces the collection rather than adding to it, so calling Load again leaves no
            // duplicates; ToList makes it a mutable List so Add can append to it.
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
        var result = await this.modalService.Show<Create>("Add Application Publishing Product");

        // Only a Confirm result with data typed as CreateResponse adds a row; a cancelled modal,
        // or data of any other type, leaves Items unchanged.
        if (result.Result == ModalResult.Confirm)
        {
            var createdProduct = result.Data as CreateResponse;

            if (createdProduct != null)
            {
                this.Items.Add(new Item(this.modalService)
                {
                    ID = createdProduct.ID,
                    Name = createdProduct.Name,
                });
            }
        }
    }

    public bool IsLoading { get; private set; }

    /// <summary>
    /// One table row; Edit updates this row in place so the list needs no reload after an edit.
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
            // The row's ID is passed as the Update component's ID parameter, which
            // UpdateViewModel.Load then uses to fetch the current values.
            var result = await this.modalService.Show<Update>("Edit Application Publishing Product", parameters: new()
            {
                { nameof(Update.ID), this.ID },
            });

            if (result.Result == ModalResult.Confirm)
            {
                // UpdateViewModel closes with Confirm and a GetResponse built from the saved
                // values, so both fields are refreshed from what was sent; a cancel changes
                // nothing.
                var updatedProduct = result.Data as GetResponse;

                if (updatedProduct != null)
                {
                    this.ID = updatedProduct.ID;
                    this.Name = updatedProduct.Name;
                }

            }
        }

        public int ID { get; set; }

        public string? Name { get; set; }

        public bool ShowChildContent { get; set; }
    }
}
