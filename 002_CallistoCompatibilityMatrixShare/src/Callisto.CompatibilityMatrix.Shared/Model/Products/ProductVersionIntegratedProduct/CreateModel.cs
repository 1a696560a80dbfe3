/*
 * Input for linking an integrated product to a product version: its ID plus optional notes.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionIntegratedProduct
{
    public class CreateModel
    {
        [Required]
        public int IntegratedProductID { get; set; }
        public string? Notes { get; set; }
    }
}
