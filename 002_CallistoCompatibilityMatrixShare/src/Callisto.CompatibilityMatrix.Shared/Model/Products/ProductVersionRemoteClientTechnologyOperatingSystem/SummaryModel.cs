/*
 * Summary of a remote-client-technology operating-system link, matching the details model except
 * that Notes is absent.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem
{
    public class SummaryModel
    {
        public int ProductVersionRemoteClientTechnologyOperatingSystemID { get; set; }
        public int ProductVersionID { get; set; }
        public int OperatingSystemID { get; set; }
        public Config.OperatingSystem.SummaryModel OperatingSystem { get; set; }
    }
}
