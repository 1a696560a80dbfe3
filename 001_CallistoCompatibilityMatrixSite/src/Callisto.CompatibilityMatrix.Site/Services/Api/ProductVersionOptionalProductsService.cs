/*
 * Binds the product version part client to the optional-products segment with int keys. Create and
 * Update take separate models, and every call comes from ProductVersionPartService.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionOptionalProduct;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionOptionalProductsService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionOptionalProductsService
{
    public ProductVersionOptionalProductsService(HttpClient http)
        : base(http, "optional-products")
    {
    }
}
