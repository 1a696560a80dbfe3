/*
 * Create result with the new lifecycle policy's integer ID and name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.LifecyclePolicy;

public class CreateResponse
{
    public int ID { get; set; }
    public string Name { get; set; }
}
