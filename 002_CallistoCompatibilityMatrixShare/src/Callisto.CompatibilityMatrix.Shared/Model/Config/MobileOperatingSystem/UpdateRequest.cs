/*
 * Update payload for a mobile operating system; only the name changes.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileOperatingSystem;

public class UpdateRequest
{
    public string Name { get; set; }
}
