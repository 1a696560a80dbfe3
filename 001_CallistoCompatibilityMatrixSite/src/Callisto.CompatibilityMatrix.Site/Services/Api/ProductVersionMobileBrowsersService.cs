/*
 * Binds the product version part client to the mobile-browsers segment with Guid keys. The single
 * UpsertModel serves as both the create and the update body.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBrowser;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionMobileBrowsersService : ProductVersionPartService<Guid, DetailsModel, SummaryModel, UpsertModel, UpsertModel>, IProductVersionMobileBrowsersService
{
    public ProductVersionMobileBrowsersService(HttpClient http)
        : base(http, "mobile-browsers")
    {
    }
}
