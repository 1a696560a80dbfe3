/*
 * Optional product summary keyed by OptionalProductID rather than ID.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.OptionalProduct;

public class SummaryModel
{
    public int OptionalProductID { get; set; }
    public string Name { get; set; }
}
