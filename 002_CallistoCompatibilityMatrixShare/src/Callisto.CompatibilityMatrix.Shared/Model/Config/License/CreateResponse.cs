/*
 * Create result carrying the new license's integer ID and name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.License;

public class CreateResponse
{
    public int ID { get; set; }
    public string Name { get; set; }
}
