/*
 * Read model for a mobile browser link: product-version ID, Guid browser ID, notes and a browser
 * summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBrowser
{
    public class DetailsModel
    {
        public int ProductVersionID { get; set; }
        public Guid MobileBrowserID { get; set; }
        public string? Notes { get; set; }
        public Config.MobileBrowser.SummaryModel MobileBrowser { get; set; }
    }
}
