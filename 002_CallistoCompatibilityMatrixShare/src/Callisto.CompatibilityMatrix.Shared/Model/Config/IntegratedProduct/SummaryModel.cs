/*
 * Integrated product summary keyed by IntegratedProductID rather than ID.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.IntegratedProduct;

public class SummaryModel
{
    public int IntegratedProductID { get; set; }
    public string Name { get; set; }
}
