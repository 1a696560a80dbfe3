/*
 * Fetches one existing link between a product version and an application publishing product for a
 * read-only view. Load requests the record by product, version and link ID. It then hands the
 * response, the product ID and this instance to a mapping extension, which is the only code here
 * that changes the displayed properties. IsLoading brackets the fetch.
 */
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct;

internal class DetailsViewModel
{
    private readonly IServiceFactory serviceFactory;
    /// <summary>
    /// Initialised with new() so a view can bind to its members before Load completes.
    /// </summary>
    public           Config.ApplicationPublishingProduct.SummaryViewModel ApplicationPublishingProduct { get; set; } = new();
    public           int              ProductID                                         { get; set; }
    public           int              ProductVersionID                                  { get; set; }
    public           int              ProductVersionRemoteClientTechnologyApplicationPublishingProductID { get; set; }
    public           string?          Notes                                             { get; set; }
    public bool                       IsLoading                                         { get; private set; }

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    /// <summary>
    /// The arguments feed the fetch, and only productID goes on to the mapping. This method assigns
    /// none of the ID properties from its arguments itself.
    /// </summary>
    public async Task Load(int productID, int productVersionID, int productVersionRemoteClientTechnologyApplicationPublishingProductID)
    {
        try
        {
            IsLoading = true;
            var response = await serviceFactory.CreateProductVersionRemoteClientTechnologyApplicationPublishingProductsService().Get(productID, productVersionID, productVersionRemoteClientTechnologyApplicationPublishingProductID);
            response.ToDetailsViewModel(productID, this);
        }
        finally

        {
            // There is no catch block, so the flag is cleared and any fetch or mapping exception
            // then propagates to the caller.
            IsLoading = false;
        }
    }
}
