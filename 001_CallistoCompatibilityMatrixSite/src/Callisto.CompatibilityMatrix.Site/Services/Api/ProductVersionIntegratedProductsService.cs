/*
 * Binds the product version part client to the integrated-products segment with int keys. Create
 * and Update use separate models, and every call is inherited from ProductVersionPartService.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionIntegratedProduct;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionIntegratedProductsService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionIntegratedProductsService
{
    public ProductVersionIntegratedProductsService(HttpClient http)
        : base(http, "integrated-products")
    {
    }
}
