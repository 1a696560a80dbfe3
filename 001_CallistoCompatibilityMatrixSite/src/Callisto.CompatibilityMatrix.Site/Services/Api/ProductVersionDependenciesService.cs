/*
 * Binds the product version part client to the dependencies segment with int keys. For example,
 * dependency 12 of product 3, version 7 is products/3/versions/7/dependencies/12.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionDependency;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionDependenciesService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionDependenciesService
{
    public ProductVersionDependenciesService(HttpClient http)
        : base(http, "dependencies")
    {
    }
}
