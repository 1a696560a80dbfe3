/*
 * Binds the product version part client to the enterprise-database-server-operating-systems
 * segment with int keys. For example, entry 5 of product 3, version 7 is
 * products/3/versions/7/enterprise-database-server-operating-systems/5.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionEnterpriseDatabaseServerOperatingSystemsService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionEnterpriseDatabaseServerOperatingSystemsService
{
    public ProductVersionEnterpriseDatabaseServerOperatingSystemsService(HttpClient http)
        : base(http, "enterprise-database-server-operating-systems")
    {
    }
}
