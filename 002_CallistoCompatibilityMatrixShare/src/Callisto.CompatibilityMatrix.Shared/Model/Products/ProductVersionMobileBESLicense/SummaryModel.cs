/*
 * Summary of a mobile BES license link: the two IDs and the embedded summary, without notes.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBESLicense
{
    public class SummaryModel
    {
        public int ProductVersionID { get; set; }
        public Guid MobileBESLicenseID { get; set; }
        public Config.MobileBESLicense.SummaryModel MobileBESLicense { get; set; }
    }
}
