/*
 * Create payload for a mobile requirement, supplying only its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileRequirement;

public class CreateRequest
{
    public string Name { get; set; }
}
