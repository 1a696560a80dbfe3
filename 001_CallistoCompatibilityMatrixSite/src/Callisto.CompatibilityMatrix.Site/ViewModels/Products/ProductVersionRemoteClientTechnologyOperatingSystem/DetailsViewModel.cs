/*
 * Loads one ProductVersionRemoteClientTechnologyOperatingSystem record for read-only display. Load
 * fetches the record by product, version and record ID, then passes this instance and productID to
 * ToDetailsViewModel. OperatingSystem starts as an empty summary, so it is not null before
 * loading.
 */
#nullable enable

using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.OperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyOperatingSystem;

internal class DetailsViewModel
{
    private readonly IServiceFactory serviceFactory;

    public Config.OperatingSystem.SummaryViewModel OperatingSystem { get; set; } = new Config.OperatingSystem.SummaryViewModel();

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int productID, int productVersionID, int productVersionDependencyID)
    {
        // There is no catch here: a failed Get reaches the caller, and finally still clears
        // IsLoading.
        try
        {
            IsLoading = true;

            var service = serviceFactory.CreateProductVersionRemoteClientTechnologyOperatingSystemsService();

            var model = await service.Get(productID, productVersionID, productVersionDependencyID);

            model.ToDetailsViewModel(productID, this);
        }
        finally
        {
            IsLoading = false;
        }
    }

    public int ProductID { get; set; }
    public int ProductVersionID { get; set; }
    public int ProductVersionRemoteClientTechnologyOperatingSystemID { get; set; }
    public string? Notes { get; set; }
    public bool IsLoading { get; private set; }
}
