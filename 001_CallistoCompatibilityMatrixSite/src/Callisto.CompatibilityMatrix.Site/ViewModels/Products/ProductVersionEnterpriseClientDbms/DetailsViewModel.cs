/*
 * Loads one DBMS entry of a product version for read-only display. Load raises IsLoading and
 * fetches the DetailsModel by product, version and entry ID. It then passes the model, with
 * productID and this instance, to the ToDetailsViewModel extension.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientDbms;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseClientDbms;

internal class DetailsViewModel
{
  private readonly IServiceFactory serviceFactory;

  public DetailsViewModel(IServiceFactory serviceFactory)
  {
    this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
  }

  public int ProductID { get; set; }
  public int ProductVersionID { get; set; }
  public int ProductVersionEnterpriseClientDbmsID { get; set; }
  public Config.Dbms.SummaryViewModel Dbms { get; set; } = new Config.Dbms.SummaryViewModel();

  public string? Notes { get; set; }

  public bool IsLoading { get; private set; }

  public async Task Load(int productID, int productVersionID, int productVersionDependencyID)
  {
    try
    {
      IsLoading = true;

      DetailsModel response = await serviceFactory.CreateProductVersionEnterpriseClientDbmsesService().Get(productID, productVersionID, productVersionDependencyID);
      response.ToDetailsViewModel(productID, this);
    }
    finally
    {
      // Runs whether or not Get throws. Exceptions still reach the caller, since nothing is
      // caught.
      IsLoading = false;
    }
  }
}
