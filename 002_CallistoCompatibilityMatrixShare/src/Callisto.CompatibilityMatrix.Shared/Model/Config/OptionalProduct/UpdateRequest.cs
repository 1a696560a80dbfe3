/*
 * Update payload for an optional product, carrying only the name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.OptionalProduct;

public class UpdateRequest
{
    public string Name { get; set; }
}
