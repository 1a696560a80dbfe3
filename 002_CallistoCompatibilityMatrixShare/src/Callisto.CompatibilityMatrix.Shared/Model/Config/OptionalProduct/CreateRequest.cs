/*
 * Create payload for an optional product, supplying only its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.OptionalProduct;

public class CreateRequest
{
    public string Name { get; set; }
}
