/*
 * Product type summary keyed by ProductTypeID, with its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ProductType;

public class SummaryModel
{
    public int ProductTypeID { get; set; }
    public string Name { get; set; }
}
