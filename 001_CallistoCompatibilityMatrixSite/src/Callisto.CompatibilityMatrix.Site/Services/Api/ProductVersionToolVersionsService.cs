/*
 * Reads and replaces the tool versions that one tool product has within a product version. List
 * and Update share the route
 * products/{productID}/versions/{productVersionID}/tool-versions/{toolProductID}.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionToolVersion;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionToolVersionsService : ApiService, IProductVersionToolVersionsService
{
    public ProductVersionToolVersionsService(HttpClient http)
        : base(http)
    {
    }

    public Task<ICollection<ConfigureModel>> List(int productID, int productVersionID, int toolProductID) =>
        Get<ICollection<ConfigureModel>>($"products/{productID}/versions/{productVersionID}/tool-versions/{toolProductID}");

    /// <summary>
    /// Sends the whole set in one PUT, and the reply is typed as a sequence of strings rather than
    /// of models.
    /// </summary>
    public Task<IEnumerable<string>> Update(int productID, int productVersionID, int toolProductID, IEnumerable<UpsertModel> dtos) =>
        Put<IEnumerable<string>>($"products/{productID}/versions/{productVersionID}/tool-versions/{toolProductID}", dtos);
}
