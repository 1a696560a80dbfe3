/*
 * Contract for the networks of one product version, addressed by product ID and version ID. Create
 * returns a summary model, Update returns a details model, and Get, Update and Delete take the
 * network entry's integer ID.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNetwork;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionNetworksService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionNetworkID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionNetworkID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionNetworkID);
}
