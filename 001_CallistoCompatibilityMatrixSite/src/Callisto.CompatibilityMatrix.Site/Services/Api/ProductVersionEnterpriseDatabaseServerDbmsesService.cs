/*
 * Binds the product version part client to the enterprise-database-server-dbmses segment with int
 * keys. Create and Update take separate models, and all calls come from ProductVersionPartService.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionEnterpriseDatabaseServerDbmsesService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionEnterpriseDatabaseServerDbmsesService
{
    public ProductVersionEnterpriseDatabaseServerDbmsesService(HttpClient http)
        : base(http, "enterprise-database-server-dbmses")
    {
    }
}
