/*
 * Lifecycle policy summary keyed by LifecyclePolicyID rather than ID.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.LifecyclePolicy;

public class SummaryModel
{
    public int LifecyclePolicyID { get; set; }
    public string Name { get; set; }
}
