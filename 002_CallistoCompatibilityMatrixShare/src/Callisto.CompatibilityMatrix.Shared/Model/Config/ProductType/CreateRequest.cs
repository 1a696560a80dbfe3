/*
 * Create payload for a product type, giving just its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ProductType;

public class CreateRequest
{
    public string Name { get; set; }
}
