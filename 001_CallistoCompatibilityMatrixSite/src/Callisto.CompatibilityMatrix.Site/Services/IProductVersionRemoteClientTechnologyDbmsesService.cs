/*
 * Contract for the DBMS entries of a product version, keyed first by product, then by version,
 * then by entry ID. List takes only the two parent IDs, while Update takes the entry ID plus its
 * new model.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionRemoteClientTechnologyDbmsesService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionRemoteClientTechnologyDbmsID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionRemoteClientTechnologyDbmsID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionRemoteClientTechnologyDbmsID);
}
