/*
 * Create payload for a dependency, described by free text only.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Dependency;

public class CreateRequest
{
    public string Description { get; set; }
}
