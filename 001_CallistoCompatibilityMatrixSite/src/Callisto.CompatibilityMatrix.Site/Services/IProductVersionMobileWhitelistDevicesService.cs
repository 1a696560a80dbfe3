/*
 * Contract for the mobile whitelist devices of one product version. Entries are keyed by the
 * device's Guid, and a single Upsert with that Guid stands in for create and update, returning the
 * details model.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileWhitelistDevice;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionMobileWhitelistDevicesService
{
    Task<DetailsModel> Get(int productID, int productVersionID, Guid mobileWhitelistDeviceID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<DetailsModel> Upsert(int productID, int productVersionID, Guid mobileWhitelistDeviceID, UpsertModel model);

    Task Delete(int productID, int productVersionID, Guid mobileWhitelistDeviceID);
}
