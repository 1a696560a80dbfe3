/*
 * Summary of a mobile browser link that keeps both IDs and the summary but drops notes.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBrowser
{
    public class SummaryModel
    {
        public int ProductVersionID { get; set; }
        public Guid MobileBrowserID { get; set; }
        public Config.MobileBrowser.SummaryModel MobileBrowser { get; set; }
    }
}
