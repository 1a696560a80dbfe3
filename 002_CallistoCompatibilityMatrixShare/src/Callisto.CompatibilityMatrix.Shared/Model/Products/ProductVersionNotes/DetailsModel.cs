/*
 * Read model for one product-version note, with its own ID, the product-version ID, the text and
 * SortOrder.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNotes
{
    public class DetailsModel
    {
        public int ProductVersionNotesID { get; set; }
        public int ProductVersionID { get; set; }
        public string? Notes { get; set; }
        public int SortOrder { get; set; }
    }
}
