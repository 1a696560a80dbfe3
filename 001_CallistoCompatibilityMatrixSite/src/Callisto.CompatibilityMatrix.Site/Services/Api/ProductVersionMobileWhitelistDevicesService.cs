/*
 * Binds the product version part client to the mobile-whitelist-devices segment with Guid keys.
 * Entries are created and replaced with the same UpsertModel, and every call is inherited.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileWhitelistDevice;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionMobileWhitelistDevicesService : ProductVersionPartService<Guid, DetailsModel, SummaryModel, UpsertModel, UpsertModel>, IProductVersionMobileWhitelistDevicesService
{
    public ProductVersionMobileWhitelistDevicesService(HttpClient http)
        : base(http, "mobile-whitelist-devices")
    {
    }
}
