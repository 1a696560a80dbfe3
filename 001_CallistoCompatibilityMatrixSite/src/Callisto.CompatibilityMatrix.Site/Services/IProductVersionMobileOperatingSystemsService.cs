/*
 * Contract for the mobile operating systems of one product version. Entries are keyed by the
 * operating system's Guid, and a single Upsert with that Guid stands in for create and update,
 * returning details.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionMobileOperatingSystemsService
{
    Task<DetailsModel> Get(int productID, int productVersionID, Guid mobileOperatingSystemID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<DetailsModel> Upsert(int productID, int productVersionID, Guid mobileOperatingSystemID, UpsertModel model);

    Task Delete(int productID, int productVersionID, Guid mobileOperatingSystemID);
}
