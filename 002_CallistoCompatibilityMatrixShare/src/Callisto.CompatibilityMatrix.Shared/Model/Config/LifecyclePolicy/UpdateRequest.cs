/*
 * Update payload for a lifecycle policy, carrying just the name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.LifecyclePolicy;

public class UpdateRequest
{
    public string Name { get; set; }
}
