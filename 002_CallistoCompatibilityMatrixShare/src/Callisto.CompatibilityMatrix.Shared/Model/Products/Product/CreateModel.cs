/*
 * Carries the fields a client sends to create a product. Name must be non-empty and at most 200
 * characters, and the discontinuation and lifecycle fields may be left unset.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.Product
{
    public class CreateModel
    {
        [Required]
        [StringLength(200)]
        public string Name { get; set; }

        [Required]
        public int ProductTypeID { get; set; }

        public bool IsDiscontinued { get; set; }
        public DateTime? DiscontinuedDT { get; set; }
        public string DiscontinuedAssistanceText { get; set; }
        public string LifecycleNotes { get; set; }
    }
}
