/*
 * Contract for the mobile requirements of one product version. Entries are keyed by the
 * requirement's Guid, and a single Upsert with that Guid stands in for create and update,
 * returning details.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileRequirement;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionMobileRequirementsService
{
    Task<DetailsModel> Get(int productID, int productVersionID, Guid mobileRequirementID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<DetailsModel> Upsert(int productID, int productVersionID, Guid mobileRequirementID, UpsertModel model);

    Task Delete(int productID, int productVersionID, Guid mobileRequirementID);
}
