/*
 * Read-only contract that lists the tools of one product version, identified by product and
 * version IDs.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductTool;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductToolsService
{
    Task<ListResponse> List(int productID, int productVersionID);
}
