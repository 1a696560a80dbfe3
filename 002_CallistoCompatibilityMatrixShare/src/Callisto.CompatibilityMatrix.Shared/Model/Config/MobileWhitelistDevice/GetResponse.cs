/*
 * Read model for one whitelisted mobile device, keyed by Guid.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileWhitelistDevice;

public class GetResponse
{
    public Guid ID { get; set; }
    public string Name { get; set; }
}
