/*
 * Binds the product version part client to the
 * remote-client-technology-application-publishing-products segment with int keys. Create and
 * Update take separate models, and all calls are inherited from ProductVersionPartService.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionRemoteClientTechnologyApplicationPublishingProductsService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionRemoteClientTechnologyApplicationPublishingProductsService
{
    public ProductVersionRemoteClientTechnologyApplicationPublishingProductsService(HttpClient http)
        : base(http, "remote-client-technology-application-publishing-products")
    {
    }
}
