/*
 * Fields sent to change a product version, with the same validation as the create model. Neither
 * the version's nor the product's identifier appears in this body.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion
{
    public class UpdateModel
    {
        [Required]
        [StringLength(200)]
        public string Version { get; set; }
        
        [Required]
        [StringLength(200)]
        public string Name { get; set; }

        public string Description { get; set; }
        public DateTime? ReleaseDT { get; set; }
        public ProductVersionVisibility Visibility { get; set; }
        public bool IsLifecycleScheduleVisible { get; set; }
    }
}
