/*
 * Create payload for a lifecycle policy, giving only its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.LifecyclePolicy;

public class CreateRequest
{
    public string Name { get; set; }
}
