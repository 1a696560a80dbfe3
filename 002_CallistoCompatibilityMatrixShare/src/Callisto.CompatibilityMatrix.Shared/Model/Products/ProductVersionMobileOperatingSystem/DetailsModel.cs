/*
 * Read model for a mobile operating-system link: product-version ID, Guid operating-system ID,
 * notes and an embedded summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOperatingSystem
{
    public class DetailsModel
    {
        public int ProductVersionID { get; set; }
        public Guid MobileOperatingSystemID { get; set; }
        public string? Notes { get; set; }
        public Config.MobileOperatingSystem.SummaryModel MobileOperatingSystem { get; set; }
    }
}
