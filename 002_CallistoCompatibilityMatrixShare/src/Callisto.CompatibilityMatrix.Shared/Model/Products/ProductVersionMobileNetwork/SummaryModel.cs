/*
 * Summary of a mobile network link that keeps both IDs and the summary but not notes.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileNetwork
{
    public class SummaryModel
    {
        public int ProductVersionID { get; set; }
        public Guid MobileNetworkID { get; set; }
        public Config.MobileNetwork.SummaryModel MobileNetwork { get; set; }
    }
}
