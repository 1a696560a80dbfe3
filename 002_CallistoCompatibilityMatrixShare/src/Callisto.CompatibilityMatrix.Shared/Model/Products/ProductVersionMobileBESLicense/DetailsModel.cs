/*
 * Read model for a mobile BES license link, keyed by product-version ID and a Guid license ID,
 * with notes and a summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBESLicense
{
    public class DetailsModel
    {
        public int ProductVersionID { get; set; }
        public Guid MobileBESLicenseID { get; set; }
        public string? Notes { get; set; }
        public Config.MobileBESLicense.SummaryModel MobileBESLicense { get; set; }
    }
}
