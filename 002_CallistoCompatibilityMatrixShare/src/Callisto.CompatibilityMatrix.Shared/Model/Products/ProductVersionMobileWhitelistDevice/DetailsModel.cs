/*
 * Read model for a mobile whitelist-device link: product-version ID, Guid device ID, notes and a
 * device summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileWhitelistDevice
{
    public class DetailsModel
    {
        public int ProductVersionID { get; set; }
        public Guid MobileWhitelistDeviceID { get; set; }
        public string? Notes { get; set; }
        public Config.MobileWhitelistDevice.SummaryModel MobileWhitelistDevice { get; set; }
    }
}
