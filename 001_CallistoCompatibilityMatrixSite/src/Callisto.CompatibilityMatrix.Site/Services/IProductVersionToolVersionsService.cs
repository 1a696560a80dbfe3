/*
 * Reads and bulk-upserts a product version's tool versions for one tool product; Update returns
 * strings rather than models.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionToolVersion;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionToolVersionsService
{
    Task<ICollection<ConfigureModel>> List(int productID, int productVersionID, int toolProductID);

    Task<IEnumerable<string>> Update(int productID, int productVersionID, int toolProductID, IEnumerable<UpsertModel> dtos);
}
