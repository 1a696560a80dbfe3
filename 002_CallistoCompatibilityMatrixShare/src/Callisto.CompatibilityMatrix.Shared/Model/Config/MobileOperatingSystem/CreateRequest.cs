/*
 * Create payload for a mobile operating system, giving just its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileOperatingSystem;

public class CreateRequest
{
    public string Name { get; set; }
}
