/*
 * Contract for the integrated products linked to one product version, addressed by product ID and
 * version ID. Create returns a summary model, Update returns a details model, and Get, Update and
 * Delete take the link's own integer ID.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionIntegratedProduct;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionIntegratedProductsService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionIntegratedProductID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionIntegratedProductID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionIntegratedProductID);
}
