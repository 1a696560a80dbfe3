/*
 * Contract for the mobile offline network notes of one product version, keyed by each note's own
 * Guid. A single Upsert with that Guid stands in for create and update and returns the details
 * model; Get, List and Delete complete the set.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOfflineNetworkNote;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionMobileOfflineNetworkNotesService
{
    Task<DetailsModel> Get(int productID, int productVersionID, Guid productVersionMobileOfflineNetworkNoteID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<DetailsModel> Upsert(int productID, int productVersionID, Guid productVersionMobileOfflineNetworkNoteID, UpsertModel model);

    Task Delete(int productID, int productVersionID, Guid productVersionMobileOfflineNetworkNoteID);
}
