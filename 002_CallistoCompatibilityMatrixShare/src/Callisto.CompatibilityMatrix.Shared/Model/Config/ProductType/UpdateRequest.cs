/*
 * Update payload for a product type; only the name is sent.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ProductType;

public class UpdateRequest
{
    public string Name { get; set; }
}
