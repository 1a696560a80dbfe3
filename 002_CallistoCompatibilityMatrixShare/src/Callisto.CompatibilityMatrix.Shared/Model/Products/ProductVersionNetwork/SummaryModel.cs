/*
 * Summary of a network link; the details model without Notes.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNetwork
{
    public class SummaryModel
    {
        public int ProductVersionNetworkID { get; set; }
        public int ProductVersionID { get; set; }
        public int NetworkID { get; set; }
        public Config.Network.SummaryModel Network { get; set; }
    }
}
