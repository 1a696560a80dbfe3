/*
 * Summary of an offline-network note that keeps the IDs and text but drops DisconnectSpt.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOfflineNetworkNote
{
    public class SummaryModel
    {
        public Guid ProductVersionMobileOfflineNetworkNoteID { get; set; }
        public int ProductVersionID { get; set; }
        public string? Notes { get; set; }
    }
}
