/*
 * Input for a remote-client-technology application-publishing product link: its ID plus optional
 * notes.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct
{
    public class CreateModel
    {
        [Required]
        public int ApplicationPublishingProductID { get; set; }
        public string? Notes { get; set; }
    }
}
