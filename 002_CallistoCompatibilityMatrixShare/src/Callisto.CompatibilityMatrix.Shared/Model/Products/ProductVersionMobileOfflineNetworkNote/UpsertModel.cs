/*
 * Upsert input for an offline-network note, in which DisconnectSpt is false unless it is set.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOfflineNetworkNote
{
    public class UpsertModel
    {
        public bool DisconnectSpt { get; set; }
        public string? Notes { get; set; }
    }
}
