/*
 * Binds the product version part client to the mobile-operating-systems segment with Guid keys.
 * One UpsertModel type is used for Create as well as Update and Upsert.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionMobileOperatingSystemsService : ProductVersionPartService<Guid, DetailsModel, SummaryModel, UpsertModel, UpsertModel>, IProductVersionMobileOperatingSystemsService
{
    public ProductVersionMobileOperatingSystemsService(HttpClient http)
        : base(http, "mobile-operating-systems")
    {
    }
}
