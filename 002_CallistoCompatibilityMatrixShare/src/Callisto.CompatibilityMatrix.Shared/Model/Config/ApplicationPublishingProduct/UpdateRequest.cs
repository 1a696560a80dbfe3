/*
 * Update payload carrying only the new name; it holds no ID.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ApplicationPublishingProduct;

public class UpdateRequest
{
    public string Name { get; set; }
}
