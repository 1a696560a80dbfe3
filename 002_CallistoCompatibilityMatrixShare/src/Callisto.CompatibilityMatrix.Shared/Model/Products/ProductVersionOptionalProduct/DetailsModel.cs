/*
 * Read model for an optional-product link: link ID, product-version ID, optional-product ID, notes
 * and the embedded Config summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionOptionalProduct
{
    public class DetailsModel
    {
        public int ProductVersionOptionalProductID { get; set; }
        public int ProductVersionID { get; set; }
        public int OptionalProductID { get; set; }
        public string? Notes { get; set; }
        public Config.OptionalProduct.SummaryModel OptionalProduct { get; set; }
    }
}
