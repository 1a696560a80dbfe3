/*
 * Update payload for a mobile requirement, with just the name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileRequirement;

public class UpdateRequest
{
    public string Name { get; set; }
}
