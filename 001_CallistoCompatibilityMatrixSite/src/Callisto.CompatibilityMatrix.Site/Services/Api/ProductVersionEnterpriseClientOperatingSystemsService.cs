/*
 * Binds the product version part client to the enterprise-client-operating-systems segment with
 * int keys. For example, product 3, version 7 lists from
 * products/3/versions/7/enterprise-client-operating-systems.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionEnterpriseClientOperatingSystemsService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionEnterpriseClientOperatingSystemsService
{
    public ProductVersionEnterpriseClientOperatingSystemsService(HttpClient http)
        : base(http, "enterprise-client-operating-systems")
    {
    }
}
