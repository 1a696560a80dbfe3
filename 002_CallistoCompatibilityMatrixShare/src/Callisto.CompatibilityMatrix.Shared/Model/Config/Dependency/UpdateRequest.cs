/*
 * Update payload replacing a dependency's description; it carries no ID.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Dependency;

public class UpdateRequest
{
    public string Description { get; set; }
}
