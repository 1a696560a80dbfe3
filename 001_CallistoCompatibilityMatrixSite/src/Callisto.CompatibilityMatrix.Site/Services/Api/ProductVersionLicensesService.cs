/*
 * Binds the product version part client to the licenses segment with int keys. For example,
 * license 4 of product 3, version 7 is products/3/versions/7/licenses/4.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLicense;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionLicensesService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionLicensesService
{
    public ProductVersionLicensesService(HttpClient http)
        : base(http, "licenses")
    {
    }
}
