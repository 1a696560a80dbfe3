/*
 * Create payload for a mobile device: a name plus a specification URL string.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileDevice;

public class CreateRequest
{
    public string Name { get; set; }
    public string SpecificationUrl { get; set; }
}
