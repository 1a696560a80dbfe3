/*
 * Read model for one mobile requirement, keyed by Guid.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileRequirement;

public class GetResponse
{
    public Guid ID { get; set; }
    public string Name { get; set; }
}
