/*
 * Contract for the mobile networks of one product version. Entries are keyed by the network's
 * Guid, and a single Upsert with that Guid stands in for create and update, returning details.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileNetwork;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionMobileNetworksService
{
    Task<DetailsModel> Get(int productID, int productVersionID, Guid mobileNetworkID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<DetailsModel> Upsert(int productID, int productVersionID, Guid mobileNetworkID, UpsertModel model);

    Task Delete(int productID, int productVersionID, Guid mobileNetworkID);
}
