/*
 * Read model for an ancillary-server DBMS link: link ID, product-version ID, DBMS ID, notes, and
 * an embedded Config DBMS summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms
{
    public class DetailsModel
    {
        public int ProductVersionID { get; set; }
        public int ProductVersionEnterpriseAncillaryServerDbmsID { get; set; }
        public int DbmsID { get; set; }
        public string? Notes                                           { get; set; }
        public Config.Dbms.SummaryModel Dbms { get; set; }
    }
}
