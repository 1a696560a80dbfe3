/*
 * Read model for a mobile network link: product-version ID, Guid network ID, notes and a network
 * summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileNetwork
{
    public class DetailsModel
    {
        public int ProductVersionID { get; set; }
        public Guid MobileNetworkID { get; set; }
        public string? Notes { get; set; }
        public Config.MobileNetwork.SummaryModel MobileNetwork { get; set; }
    }
}
