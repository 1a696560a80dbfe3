/*
 * Update input for a lifecycle-policy link, with the same RequiredIf rule on SupportEndDT, keyed
 * to LifecyclePolicyID values 1 and 2.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Shared.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLifecyclePolicy
{
    public class UpdateModel
    {
        [Required]
        public int LifecyclePolicyID { get; set; }
        [RequiredIf("LifecyclePolicyID", 1, 2)]
        public DateTime? SupportEndDT { get; set; }
    }
}
