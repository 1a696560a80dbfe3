/*
 * Contract for the dependencies of one product version, addressed by product ID and product
 * version ID. Create returns a summary model, Update returns the full details model, and Get,
 * Update and Delete also take the dependency's own integer ID.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionDependency;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionDependenciesService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionDependencyID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionDependencyID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionDependencyID);
}
