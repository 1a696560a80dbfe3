/*
 * Create payload for a MobileBESLicense, supplying only its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileBESLicense;

public class CreateRequest
{
    public string Name { get; set; }
}
