/*
 * Client for the versions of a single product, with all routes under
 * products/{productID}/versions. It offers the usual create, read, update and delete calls plus
 * Clone, which copies an existing version.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionsService : ApiService, IProductVersionsService
{
    public ProductVersionsService(HttpClient http)
        : base(http)
    {
    }

    public Task<DetailsModel> Get(int productID, int productVersionID) => Get<DetailsModel>($"products/{productID}/versions/{productVersionID}");

    public Task<IEnumerable<SummaryModel>> List(int productID) => Get<IEnumerable<SummaryModel>>($"products/{productID}/versions");

    /// <summary>
    /// Summaries is an alias for List, so it issues the same single GET and returns its result as
    /// is.
    /// </summary>
    public Task<IEnumerable<SummaryModel>> Summaries(int productID) => List(productID);

    /// <summary>
    /// Posts to the collection route and returns a summary, whereas Update returns full details.
    /// </summary>
    public Task<SummaryModel> Create(int productID, CreateModel model) => Post<SummaryModel>($"products/{productID}/versions", model);

    public Task<DetailsModel> Update(int productID, int productVersionID, UpdateModel model) => Put<DetailsModel>($"products/{productID}/versions/{productVersionID}", model);

    public Task Delete(int productID, int productVersionID) => Delete($"products/{productID}/versions/{productVersionID}");

    /// <summary>
    /// Posts an empty object as the body, so the IDs in the route are the only input. For example,
    /// product 3, version 7 posts to products/3/versions/7/clone.
    /// </summary>
    public Task<SummaryModel> Clone(int productID, int productVersionID) => Post<SummaryModel>($"products/{productID}/versions/{productVersionID}/clone", new { });
}
