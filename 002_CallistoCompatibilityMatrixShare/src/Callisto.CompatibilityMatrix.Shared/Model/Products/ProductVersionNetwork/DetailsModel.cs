/*
 * Read model for a network link: link ID, product-version ID, network ID, notes and a network
 * summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNetwork
{
    public class DetailsModel
    {
        public int ProductVersionNetworkID { get; set; }
        public int ProductVersionID { get; set; }
        public int NetworkID { get; set; }
        public string? Notes { get; set; }
        public Config.Network.SummaryModel Network { get; set; }
    }
}
