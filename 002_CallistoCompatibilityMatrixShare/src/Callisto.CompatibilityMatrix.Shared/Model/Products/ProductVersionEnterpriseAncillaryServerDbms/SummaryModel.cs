/*
 * Summary form of the ancillary-server DBMS link, identical to the details model except that Notes
 * is absent.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms
{
    public class SummaryModel
    {
        public int ProductVersionID { get; set; }
        public int ProductVersionEnterpriseAncillaryServerDbmsID { get; set; }
        public int DbmsID { get; set; }
        public Config.Dbms.SummaryModel Dbms { get; set; }
    }
}
