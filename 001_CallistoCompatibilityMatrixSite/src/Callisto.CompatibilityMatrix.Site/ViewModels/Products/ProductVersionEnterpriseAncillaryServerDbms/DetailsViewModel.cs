/*
 * Loads one enterprise ancillary server DBMS entry of a product version. ToDetailsViewModel fills
 * this instance in place, and IsLoading is true while the fetch runs.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseAncillaryServerDbms;

internal class DetailsViewModel
{
    private readonly IServiceFactory serviceFactory;

    public int ProductID { get; set; }

    public int ProductVersionID { get; set; }

    public int ProductVersionEnterpriseAncillaryServerDbmsID { get; set; }

    /// <summary>
    /// Initialized so the view can read Dbms before Load has completed.
    /// </summary>
    public Config.Dbms.SummaryViewModel Dbms { get; set; } = new Config.Dbms.SummaryViewModel();

    public string? Notes { get; set; }

    public bool IsLoading { get; private set; }

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    /// <summary>
    /// The third argument, named productVersionDependencyID, is passed to Get as the record's third
    /// key.
    /// </summary>
    public async Task Load(int productID, int productVersionID, int productVersionDependencyID)
    {
        try
        {
            IsLoading = true;

            var response = await serviceFactory
                .CreateProductVersionEnterpriseAncillaryServerDbmsesService()
                .Get(productID, productVersionID, productVersionDependencyID);

            // The mapping's return value is unused; it writes into this instance and receives
            // productID.
            response.ToDetailsViewModel(productID, this);
        }
        finally
        {
            // IsLoading clears on failure too, but the exception from Get is not caught.
            IsLoading = false;
        }
    }
}
