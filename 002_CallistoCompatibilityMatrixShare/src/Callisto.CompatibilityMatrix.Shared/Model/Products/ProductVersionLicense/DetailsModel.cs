/*
 * Read model for a license link: link ID, product-version ID, license ID, notes and an embedded
 * license summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLicense
{
    public class DetailsModel
    {
        public int ProductVersionLicenseID { get; set; }
        public int ProductVersionID { get; set; }
        public int LicenseID { get; set; }
        public string? Notes { get; set; }
        public Config.License.SummaryModel License { get; set; }
    }
}
