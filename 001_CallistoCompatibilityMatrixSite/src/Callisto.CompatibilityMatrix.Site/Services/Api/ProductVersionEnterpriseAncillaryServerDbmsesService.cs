/*
 * Binds the product version part client to the enterprise-ancillary-server-dbmses segment with int
 * keys. Routes read
 * products/{productID}/versions/{productVersionID}/enterprise-ancillary-server-dbmses with an
 * optional /{id}.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionEnterpriseAncillaryServerDbmsesService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionEnterpriseAncillaryServerDbmsesService
{
    public ProductVersionEnterpriseAncillaryServerDbmsesService(HttpClient http)
        : base(http, "enterprise-ancillary-server-dbmses")
    {
    }
}
