/*
 * Update payload for a whitelisted mobile device, holding only the name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileWhitelistDevice;

public class UpdateRequest
{
    public string Name { get; set; }
}
