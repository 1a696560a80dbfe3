/*
 * Update input for an enterprise-client operating-system link, with the same fields as the create
 * model.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem
{
    public class UpdateModel
    {
        [Required]
        public int OperatingSystemID { get; set; }
        public string? Notes { get; set; }
    }
}
