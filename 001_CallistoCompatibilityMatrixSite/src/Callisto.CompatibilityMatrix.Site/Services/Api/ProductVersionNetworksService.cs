/*
 * Binds the product version part client to the networks segment with int keys. For example,
 * network 2 of product 3, version 7 is products/3/versions/7/networks/2.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNetwork;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionNetworksService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionNetworksService
{
    public ProductVersionNetworksService(HttpClient http)
        : base(http, "networks")
    {
    }
}
