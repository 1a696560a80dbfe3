/*
 * Input for a remote-client-technology operating-system link: the operating-system ID plus
 * optional notes.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem
{
    public class CreateModel
    {
        [Required]
        public int OperatingSystemID { get; set; }
        public string? Notes { get; set; }
    }
}
