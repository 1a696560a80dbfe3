/*
 * Read model for one revision entry: revision ID, product-version ID, timestamp, author, notes and
 * the IsSystem flag.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRevision
{
    public class DetailsModel
    {
        public int ProductVersionRevisionID { get; set; }
        public int ProductVersionID { get; set; }
        public DateTime RevisionDT { get; set; }
        public string? RevisedBy { get; set; }
        public string? Notes { get; set; }
        public bool IsSystem { get; set; }
    }
}
