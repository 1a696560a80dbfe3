/*
 * Create payload for an ApplicationPublishingProduct, supplying only its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ApplicationPublishingProduct;

public class CreateRequest
{
    public string Name { get; set; }
}
