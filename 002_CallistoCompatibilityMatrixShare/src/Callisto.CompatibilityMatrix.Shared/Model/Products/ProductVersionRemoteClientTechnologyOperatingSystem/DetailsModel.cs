/*
 * Read model for a remote-client-technology operating-system link: link ID, product-version ID,
 * operating-system ID, notes and an embedded summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem
{
    public class DetailsModel
    {
        public int ProductVersionRemoteClientTechnologyOperatingSystemID { get; set; }
        public int ProductVersionID { get; set; }
        public int OperatingSystemID { get; set; }
        public string? Notes { get; set; }
        public Config.OperatingSystem.SummaryModel OperatingSystem { get; set; }
    }
}
