/*
 * Summary of a remote-client-technology DBMS link, matching the details model except for Notes.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms
{
    public class SummaryModel
    {
        public int ProductVersionRemoteClientTechnologyDbmsID { get; set; }
        public int ProductVersionID { get; set; }
        public int DbmsID { get; set; }
        public Config.Dbms.SummaryModel Dbms { get; set; }
    }
}
