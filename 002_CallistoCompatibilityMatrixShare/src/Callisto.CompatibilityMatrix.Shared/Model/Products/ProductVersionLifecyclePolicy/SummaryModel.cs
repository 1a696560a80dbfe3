/*
 * Summary of a lifecycle-policy link that leaves out the support end date but keeps the embedded
 * policy summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLifecyclePolicy
{
    public class SummaryModel
    {
        public int ProductVersionLifecyclePolicyID { get; set; }
        public int ProductVersionID { get; set; }
        public int LifecyclePolicyID { get; set; }
        public Config.LifecyclePolicy.SummaryModel LifecyclePolicy { get; set; }
    }
}
