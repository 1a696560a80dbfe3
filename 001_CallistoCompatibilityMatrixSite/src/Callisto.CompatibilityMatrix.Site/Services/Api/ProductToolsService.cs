/*
 * A read-only client that lists the tools attached to a single product version, using the
 * inherited Get helper.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductTool;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductToolsService : ApiService, IProductToolsService
{
    public ProductToolsService(HttpClient http)
        : base(http)
    {
    }

    /// <summary>
    /// For example, product 3 and version 7 give products/3/versions/7/tools.
    /// </summary>
    public Task<ListResponse> List(int productID, int productVersionID) => Get<ListResponse>($"products/{productID}/versions/{productVersionID}/tools");
}
