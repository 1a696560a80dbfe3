/*
 * Binds the product version part client to the enterprise-ancillary-server-operating-systems
 * segment with int keys. Create and Update take separate models, and every call is inherited from
 * ProductVersionPartService.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionEnterpriseAncillaryServerOperatingSystemsService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionEnterpriseAncillaryServerOperatingSystemsService
{
    public ProductVersionEnterpriseAncillaryServerOperatingSystemsService(HttpClient http)
        : base(http, "enterprise-ancillary-server-operating-systems")
    {
    }
}
