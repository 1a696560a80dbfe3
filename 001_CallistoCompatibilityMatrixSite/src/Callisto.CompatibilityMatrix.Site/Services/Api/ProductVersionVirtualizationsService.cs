/*
 * Binds the product version part client to the virtualizations segment with int keys. Create and
 * Update take separate models, and every call is inherited.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionVirtualization;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionVirtualizationsService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionVirtualizationsService
{
    public ProductVersionVirtualizationsService(HttpClient http)
        : base(http, "virtualizations")
    {
    }
}
