/*
 * Create result with the optional product's new integer ID and name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.OptionalProduct;

public class CreateResponse
{
    public int ID { get; set; }
    public string Name { get; set; }
}
