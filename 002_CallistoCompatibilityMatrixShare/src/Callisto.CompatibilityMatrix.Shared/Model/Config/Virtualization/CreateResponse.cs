/*
 * Create result with the virtualization entry's integer ID and product.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Virtualization;

public class CreateResponse
{
    public int ID { get; set; }
    public string Product { get; set; }
}
