/*
 * Create result returning the product type's integer ID and name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ProductType;

public class CreateResponse
{
    public int ID { get; set; }
    public string Name { get; set; }
}
