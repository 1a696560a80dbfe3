/*
 * Input for a product-version revision entry; [Required] rejects a null, empty or whitespace
 * RevisedBy or Notes, and IsSystem defaults to false.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRevision
{
    public class CreateModel
    {
        [Required]
        public DateTime RevisionDT { get; set; }
        [Required]
        public string? RevisedBy { get; set; }
        [Required]
        public string? Notes { get; set; }
        public bool IsSystem { get; set; }
    }
}
