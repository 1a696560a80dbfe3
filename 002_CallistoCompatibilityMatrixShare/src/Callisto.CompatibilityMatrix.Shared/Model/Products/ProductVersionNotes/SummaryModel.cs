/*
 * Summary of a product-version note: the IDs and text, without SortOrder.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNotes
{
    public class SummaryModel
    {
        public int ProductVersionNotesID { get; set; }
        public int ProductVersionID { get; set; }
        public string? Notes { get; set; }
    }
}
