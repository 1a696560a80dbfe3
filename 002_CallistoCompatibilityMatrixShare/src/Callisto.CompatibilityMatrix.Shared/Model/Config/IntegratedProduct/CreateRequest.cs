/*
 * Create payload for an integrated product, giving just its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.IntegratedProduct;

public class CreateRequest
{
    public string Name { get; set; }
}
