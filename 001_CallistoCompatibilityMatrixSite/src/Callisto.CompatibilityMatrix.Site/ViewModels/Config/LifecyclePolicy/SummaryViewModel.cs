/*
 * Plain holder pairing a lifecycle policy's integer ID with its name.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.LifecyclePolicy;

public class SummaryViewModel
{
    public int LifecyclePolicyID { get; set; }
    public string Name { get; set; }
}
