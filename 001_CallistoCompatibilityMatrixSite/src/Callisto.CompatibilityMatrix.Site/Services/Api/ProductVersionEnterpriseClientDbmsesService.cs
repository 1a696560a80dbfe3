/*
 * Binds the product version part client to the enterprise-client-dbmses segment with int keys.
 * Create and Update use separate models, and all calls are inherited.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientDbms;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionEnterpriseClientDbmsesService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionEnterpriseClientDbmsesService
{
    public ProductVersionEnterpriseClientDbmsesService(HttpClient http)
        : base(http, "enterprise-client-dbmses")
    {
    }
}
