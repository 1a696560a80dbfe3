/*
 * Summary form of the ancillary-server operating-system link; it matches the details model except
 * that Notes is left out.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem
{
    public class SummaryModel
    {
        public int ProductVersionID { get; set; }
        public int ProductVersionEnterpriseAncillaryServerOperatingSystemID { get; set; }
        public int OperatingSystemID { get; set; }
        public Config.OperatingSystem.SummaryModel OperatingSystem { get; set; }
    }
}
