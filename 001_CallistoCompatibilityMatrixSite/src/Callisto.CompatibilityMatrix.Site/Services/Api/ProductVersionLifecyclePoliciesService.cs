/*
 * Binds the product version part client to the lifecycle-policies segment with int keys. Create
 * and Update take separate models, and all calls come from ProductVersionPartService.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLifecyclePolicy;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionLifecyclePoliciesService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionLifecyclePoliciesService
{
    public ProductVersionLifecyclePoliciesService(HttpClient http)
        : base(http, "lifecycle-policies")
    {
    }
}
