/*
 * Binds the product version part client to the mobile-bes-licenses segment with Guid keys. Create,
 * Update and Upsert all take the same UpsertModel, because it fills both model slots.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBESLicense;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionMobileBESLicensesService : ProductVersionPartService<Guid, DetailsModel, SummaryModel, UpsertModel, UpsertModel>, IProductVersionMobileBESLicensesService
{
    public ProductVersionMobileBESLicensesService(HttpClient http)
        : base(http, "mobile-bes-licenses")
    {
    }
}
