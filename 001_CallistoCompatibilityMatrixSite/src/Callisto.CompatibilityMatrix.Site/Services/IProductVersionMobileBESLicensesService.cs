/*
 * Contract for the mobile BES licenses of one product version. Entries are keyed by the license's
 * Guid, and a single Upsert taking that Guid stands in for create and update, returning the
 * details model.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBESLicense;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionMobileBESLicensesService
{
    Task<DetailsModel> Get(int productID, int productVersionID, Guid mobileBESLicenseID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<DetailsModel> Upsert(int productID, int productVersionID, Guid mobileBESLicenseID, UpsertModel model);

    Task Delete(int productID, int productVersionID, Guid mobileBESLicenseID);
}
