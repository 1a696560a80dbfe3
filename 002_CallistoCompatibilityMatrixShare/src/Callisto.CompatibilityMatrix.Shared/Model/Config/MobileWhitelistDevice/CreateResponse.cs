/*
 * Create result with the whitelisted device's Guid ID and name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileWhitelistDevice;

public class CreateResponse
{
    public Guid ID { get; set; }
    public string Name { get; set; }
}
