/*
 * Create result giving the mobile requirement's Guid ID and name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileRequirement;

public class CreateResponse
{
    public Guid ID { get; set; }
    public string Name { get; set; }
}
