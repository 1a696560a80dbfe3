/*
 * Read model for a remote-client-technology DBMS link: link ID, product-version ID, DBMS ID, notes
 * and an embedded DBMS summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms
{
    public class DetailsModel
    {
        public int ProductVersionRemoteClientTechnologyDbmsID { get; set; }
        public int ProductVersionID { get; set; }
        public int DbmsID { get; set; }
        public string? Notes { get; set; }
        public Config.Dbms.SummaryModel Dbms { get; set; }
    }
}
