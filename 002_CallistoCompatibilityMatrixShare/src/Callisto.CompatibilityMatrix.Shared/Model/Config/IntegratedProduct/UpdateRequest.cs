/*
 * Update payload for an integrated product; only the name is sent.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.IntegratedProduct;

public class UpdateRequest
{
    public string Name { get; set; }
}
