/*
 * Plain data holder pairing a product type ID with its name.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ProductType;

public class SummaryViewModel
{
    public int ProductTypeID { get; set; }

    public string Name { get; set; }

    public SummaryViewModel() { }
}
