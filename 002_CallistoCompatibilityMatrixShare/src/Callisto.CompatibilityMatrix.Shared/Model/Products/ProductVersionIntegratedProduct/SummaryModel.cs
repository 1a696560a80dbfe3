/*
 * Summary of an integrated-product link, holding the details model's fields without Notes.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionIntegratedProduct
{
    public class SummaryModel
    {
        public int ProductVersionIntegratedProductID { get; set; }
        public int ProductVersionID { get; set; }
        public int IntegratedProductID { get; set; }
        public Config.IntegratedProduct.SummaryModel IntegratedProduct { get; set; }
    }
}
