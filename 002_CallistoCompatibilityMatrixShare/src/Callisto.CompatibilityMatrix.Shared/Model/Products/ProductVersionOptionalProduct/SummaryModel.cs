/*
 * Summary of an optional-product link, holding the details model's fields without Notes.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionOptionalProduct
{
    public class SummaryModel
    {
        public int ProductVersionOptionalProductID { get; set; }
        public int ProductVersionID { get; set; }
        public int OptionalProductID { get; set; }
        public Config.OptionalProduct.SummaryModel OptionalProduct { get; set; }
    }
}
