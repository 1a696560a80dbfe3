/*
 * Changes which virtualization a link points to and its notes. The link's own identifier is not
 * part of this body.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionVirtualization
{
    public class UpdateModel
    {
        [Required]
        public int VirtualizationID { get; set; }
        public string Notes { get; set; }
    }
}
