/*
 * Shows one tool group, keyed by its product ID. Load fetches the group from the tool groups
 * service and applies it to this instance through ToDetailsViewModel. EditToolGroupProducts opens
 * the product editor modal and, on confirm, rebuilds the member list from the returned details.
 * The modal service is passed on to the summaries it creates.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroupProduct;
using Callisto.CompatibilityMatrix.Site.Components.Config.ToolGroupProduct;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.ToolGroupProduct;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ToolGroup;

internal class DetailsViewModel
{
    private readonly IModalService modalService;
    private readonly IServiceFactory serviceFactory;

    public int ProductID { get; set; }

    public Products.Product.SummaryViewModel Product { get; set; }

    public ICollection<ToolGroupProduct.SummaryViewModel> ToolGroupProducts { get; set; } = new List<ToolGroupProduct.SummaryViewModel>();

    public DetailsViewModel(IModalService modalService, IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));

        // Product is created up front so the view has a non-null object before Load completes.
        this.Product = new Products.Product.SummaryViewModel(this.modalService);
    }

    public async Task Load(int productID)
    {
        try
        {
            this.IsLoading = true;

            // ProductID is set before the fetch, so it is in place even when Get throws.
            // EditToolGroupProducts later passes it to the modal.
            this.ProductID = productID;

            var response = await this.serviceFactory.CreateToolGroupsService().Get(productID);

            response.ToDetailsViewModel(this, this.modalService);
        }
        finally
        {
            this.IsLoading = false;
        }
    }

    public async Task EditToolGroupProducts()
    {
        var result = await this.modalService.Show<Update>("Edit Products", parameters: new()
        {
            { nameof(Update.ProductID), this.ProductID },
        });

        if (result.Result == ModalResult.Confirm)
        {
            if (result.Data is IEnumerable<DetailsModel> updatedTools)
            {
                // The whole list is replaced by the returned details rather than merged with the
                // old one.
                this.ToolGroupProducts = updatedTools.Select(x => x.ToSummaryViewModel(this.modalService)).ToList();
            }
        }
    }

    public bool IsLoading { get; set; }
}
