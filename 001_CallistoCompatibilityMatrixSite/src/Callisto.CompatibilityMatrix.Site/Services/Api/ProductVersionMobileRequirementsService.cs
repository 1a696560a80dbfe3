/*
 * Binds the product version part client to the mobile-requirements segment with Guid keys. One
 * UpsertModel type is used for Create as well as Update and Upsert.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileRequirement;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionMobileRequirementsService : ProductVersionPartService<Guid, DetailsModel, SummaryModel, UpsertModel, UpsertModel>, IProductVersionMobileRequirementsService
{
    public ProductVersionMobileRequirementsService(HttpClient http)
        : base(http, "mobile-requirements")
    {
    }
}
