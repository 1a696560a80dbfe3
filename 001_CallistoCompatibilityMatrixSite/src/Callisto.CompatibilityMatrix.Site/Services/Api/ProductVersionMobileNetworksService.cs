/*
 * Binds the product version part client to the mobile-networks segment with Guid keys. The single
 * UpsertModel serves as both the create and the update body.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileNetwork;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionMobileNetworksService : ProductVersionPartService<Guid, DetailsModel, SummaryModel, UpsertModel, UpsertModel>, IProductVersionMobileNetworksService
{
    public ProductVersionMobileNetworksService(HttpClient http)
        : base(http, "mobile-networks")
    {
    }
}
