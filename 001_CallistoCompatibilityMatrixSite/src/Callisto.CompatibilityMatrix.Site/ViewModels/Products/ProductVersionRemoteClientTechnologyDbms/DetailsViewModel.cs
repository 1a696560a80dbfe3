/*
 * Fetches one DBMS linked to a product version for display. Load requests the record by product,
 * version and link ID. It passes the response, the product ID and this instance to a mapping
 * extension, which is what changes the shown properties. IsLoading is true only while that
 * happens.
 */
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyDbms;

internal class DetailsViewModel
{
    private readonly IServiceFactory serviceFactory;
    /// <summary>
    /// Starts as a new instance so bindings to its members work before any data arrives.
    /// </summary>
    public           Config.Dbms.SummaryViewModel Dbms        { get; set; } = new();
    public           int              ProductID                          { get; set; }
    public           int              ProductVersionID                   { get; set; }
    public           int              ProductVersionRemoteClientTechnologyDbmsID { get; set; }
    public           string?          Notes                              { get; set; }
    public bool                       IsLoading                          { get; private set; }

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    /// <summary>
    /// productVersionDependencyID is sent as the third ID of the Get call. None of the arguments
    /// are stored on the instance by this method.
    /// </summary>
    public async Task Load(int productID, int productVersionID, int productVersionDependencyID)
    {
        try
        {
            IsLoading = true;
            var response = await serviceFactory.CreateProductVersionRemoteClientTechnologyDbmsesService().Get(productID, productVersionID, productVersionDependencyID);
            response.ToDetailsViewModel(productID, this);
        }
        finally

        {
            // There is no catch, so the flag resets and any failure from Get or the mapping then
            // surfaces to the caller.
            IsLoading = false;
        }
    }
}
