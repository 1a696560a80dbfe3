/*
 * Update input for a product-version note: the text and a SortOrder that defaults to 0.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNotes
{
    public class UpdateModel
    {
        public string? Notes { get; set; }
        public int SortOrder { get; set; }
    }
}
