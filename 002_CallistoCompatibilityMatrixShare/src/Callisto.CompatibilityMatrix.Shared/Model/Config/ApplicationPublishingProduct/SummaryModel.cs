/*
 * Summary of an ApplicationPublishingProduct, keyed by ApplicationPublishingProductID rather than
 * ID.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ApplicationPublishingProduct;

public class SummaryModel
{
    public int ApplicationPublishingProductID { get; set; }
    public string Name { get; set; }
}
