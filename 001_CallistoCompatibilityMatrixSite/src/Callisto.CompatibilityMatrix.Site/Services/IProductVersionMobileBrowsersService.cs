/*
 * Contract for the mobile browsers of one product version. Entries are keyed by the browser's
 * Guid, and a single Upsert with that Guid stands in for create and update, returning details.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBrowser;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionMobileBrowsersService
{
    Task<DetailsModel> Get(int productID, int productVersionID, Guid mobileBrowserID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<DetailsModel> Upsert(int productID, int productVersionID, Guid mobileBrowserID, UpsertModel model);

    Task Delete(int productID, int productVersionID, Guid mobileBrowserID);
}
