/*
 * Binds the product version part client to the mobile-offline-network-notes segment with Guid
 * keys. Entries are created and replaced with the same UpsertModel, and all calls are inherited.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOfflineNetworkNote;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionMobileOfflineNetworkNotesService : ProductVersionPartService<Guid, DetailsModel, SummaryModel, UpsertModel, UpsertModel>, IProductVersionMobileOfflineNetworkNotesService
{
    public ProductVersionMobileOfflineNetworkNotesService(HttpClient http)
        : base(http, "mobile-offline-network-notes")
    {
    }
}
