/*
 * Read model for a product version's mobile offline-network note: Guid key, product-version ID,
 * DisconnectSpt flag and note text.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOfflineNetworkNote
{
    public class DetailsModel
    {
        public Guid ProductVersionMobileOfflineNetworkNoteID { get; set; }
        public int ProductVersionID { get; set; }
        public bool DisconnectSpt { get; set; }
        public string? Notes { get; set; }
    }
}
