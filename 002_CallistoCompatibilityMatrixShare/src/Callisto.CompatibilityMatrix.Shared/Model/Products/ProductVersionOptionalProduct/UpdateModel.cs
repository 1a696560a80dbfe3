/*
 * Update input for an optional-product link, with the same fields as its create model.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionOptionalProduct
{
    public class UpdateModel
    {
        [Required]
        public int OptionalProductID { get; set; }
        public string? Notes { get; set; }
    }
}
