/*
 * Input for linking a license to a product version: the license ID plus optional notes.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLicense
{
    public class CreateModel
    {
        [Required]
        public int LicenseID { get; set; }
        public string? Notes { get; set; }
    }
}
