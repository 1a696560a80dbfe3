/*
 * Loads one product version virtualization for read-only display. Load fetches it by product,
 * version and record ID, then passes this instance and productID to ToDetailsViewModel.
 * Virtualization starts as an empty summary, so it is not null before that.
 */
#nullable enable

using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.Virtualization;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionVirtualization;

internal class DetailsViewModel
{
    private readonly IServiceFactory serviceFactory;

    public Config.Virtualization.SummaryViewModel Virtualization { get; set; } = new Config.Virtualization.SummaryViewModel();

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int productID, int productVersionID, int productVersionVirtualizationID)
    {
        // Errors reach the caller, and finally clears IsLoading.
        try
        {
            IsLoading = true;

            var service = serviceFactory.CreateProductVersionVirtualizationsService();

            var model = await service.Get(productID, productVersionID, productVersionVirtualizationID);

            model.ToDetailsViewModel(productID, this);
        }
        finally
        {
            IsLoading = false;
        }
    }

    public int ProductID { get; set; }
    public int ProductVersionID { get; set; }
    public int ProductVersionVirtualizationID { get; set; }
    public string? Notes { get; set; }
    public bool IsLoading { get; private set; }
}
