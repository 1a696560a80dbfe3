/*
 * Read model for one ApplicationPublishingProduct: integer ID and name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ApplicationPublishingProduct;

public class GetResponse
{
    public int ID { get; set; }
    public string Name { get; set; }
}
