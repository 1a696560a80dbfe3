/*
 * Input for a database-server operating-system link on a product version: the operating-system ID
 * plus optional notes.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem
{
    public class CreateModel
    {
        [Required]
        public int OperatingSystemID { get; set; }
        public string? Notes { get; set; }
    }
}
