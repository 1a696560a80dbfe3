/*
 * Summary of a mobile whitelist-device link that keeps both IDs and the embedded summary but not
 * notes.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileWhitelistDevice
{
    public class SummaryModel
    {
        public int ProductVersionID { get; set; }
        public Guid MobileWhitelistDeviceID { get; set; }
        public Config.MobileWhitelistDevice.SummaryModel MobileWhitelistDevice { get; set; }
    }
}
