/*
 * Create result with the new dependency's integer ID and description.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Dependency;

public class CreateResponse
{
    public int ID { get; set; }
    public string Description { get; set; }
}
