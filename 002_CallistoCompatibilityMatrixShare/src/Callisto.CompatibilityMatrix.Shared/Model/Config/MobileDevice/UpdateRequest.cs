/*
 * Update payload replacing a mobile device's name and specification URL together.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileDevice;

public class UpdateRequest
{
    public string Name { get; set; }
    public string SpecificationUrl { get; set; }
}
