/*
 * Update input for a network link, with the same fields as the create model.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionNetwork
{
    public class UpdateModel
    {
        [Required]
        public int NetworkID { get; set; }
        public string? Notes { get; set; }
    }
}
