/*
 * Update shape for an integrated-product link that mirrors the details model field for field, IDs
 * and embedded summary included, with no validation attributes.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionIntegratedProduct
{
    public class UpdateModel
    {
        public int ProductVersionIntegratedProductID { get; set; }
        public int ProductVersionID { get; set; }
        public int IntegratedProductID { get; set; }
        public string? Notes { get; set; }
        public Config.IntegratedProduct.SummaryModel IntegratedProduct { get; set; }
    }
}
