/*
 * Summary of a revision entry: the IDs, timestamp and notes, without RevisedBy or IsSystem.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRevision
{
    public class SummaryModel
    {
        public int ProductVersionRevisionID { get; set; }
        public int ProductVersionID { get; set; }
        public DateTime RevisionDT { get; set; }
        public string? Notes { get; set; }
    }
}
