/*
 * Summary of a mobile operating-system link that keeps both IDs and the embedded summary but not
 * notes.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileOperatingSystem
{
    public class SummaryModel
    {
        public int ProductVersionID { get; set; }
        public Guid MobileOperatingSystemID { get; set; }
        public Config.MobileOperatingSystem.SummaryModel MobileOperatingSystem { get; set; }
    }
}
