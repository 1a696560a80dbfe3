/*
 * Create payload for a whitelisted mobile device, giving only its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileWhitelistDevice;

public class CreateRequest
{
    public string Name { get; set; }
}
