/*
 * Contract for the revisions of a product version, nested under the product and version IDs passed
 * to every method. Delete returns a bare Task, so completion of the task is its only result.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRevision;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionRevisionsService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionRevisionID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionRevisionID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionRevisionID);
}
