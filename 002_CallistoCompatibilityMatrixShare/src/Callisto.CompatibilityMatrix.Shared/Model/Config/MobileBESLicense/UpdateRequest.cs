/*
 * Update payload for a MobileBESLicense, holding only the name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileBESLicense;

public class UpdateRequest
{
    public string Name { get; set; }
}
