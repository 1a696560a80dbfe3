/*
 * Read model for a database-server operating-system link: link and side IDs, notes, and an
 * embedded Config operating-system summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem
{
    public class DetailsModel
    {
        public int ProductVersionEnterpriseDatabaseServerOperatingSystemID { get; set; }
        public int ProductVersionID { get; set; }
        public int OperatingSystemID { get; set; }
        public string? Notes { get; set; }
        public Config.OperatingSystem.SummaryModel OperatingSystem { get; set; }
    }
}
