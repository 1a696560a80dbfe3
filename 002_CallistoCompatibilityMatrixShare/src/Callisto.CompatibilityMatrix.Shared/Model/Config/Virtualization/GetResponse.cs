/*
 * Read model for one virtualization entry: integer ID and product.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Virtualization;

public class GetResponse
{
    public int ID { get; set; }
    public string Product { get; set; }
}
