/*
 * Read model for one product type: integer ID and name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ProductType;

public class GetResponse
{
    public int ID { get; set; }
    public string Name { get; set; }
}
