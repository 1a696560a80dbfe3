/*
 * Summary of an enterprise-client DBMS link; the same as the details model without Notes.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientDbms
{
    public class SummaryModel
    {
        public int ProductVersionEnterpriseClientDbmsID { get; set; }
        public int ProductVersionID { get; set; }
        public int DbmsID { get; set; }
        public Config.Dbms.SummaryModel Dbms { get; set; }
    }
}
