/*
 * Loads one operating system entry of a product version for read-only display. Load raises
 * IsLoading and fetches the DetailsModel by product, version and entry ID. It then hands the
 * model, with productID and this instance, to the ToDetailsViewModel extension, and the flag is
 * cleared in finally even when the fetch fails.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem;

internal class DetailsViewModel
{
  private readonly IServiceFactory serviceFactory;

  public DetailsViewModel(IServiceFactory serviceFactory)
  {
    this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
  }

  public int ProductID { get; set; }
  public int ProductVersionID { get; set; }
  public int ProductVersionEnterpriseAncillaryServerOperatingSystemID { get; set; }
  public Config.OperatingSystem.SummaryViewModel OperatingSystem { get; set; } = new Config.OperatingSystem.SummaryViewModel();

  public string? Notes { get; set; }

  public bool IsLoading { get; private set; }

  public async Task Load(int productID, int productVersionID, int productVersionDependencyID)
  {
    try
    {
      IsLoading = true;

      // Nothing is caught here, so a failed Get propagates to the caller after finally resets
      // IsLoading.
      DetailsModel response = await serviceFactory.CreateProductVersionEnterpriseAncillaryServerOperatingSystemsService().Get(productID, productVersionID, productVersionDependencyID);
      response.ToDetailsViewModel(productID, this);
    }
    finally
    {
      IsLoading = false;
    }
  }
}
