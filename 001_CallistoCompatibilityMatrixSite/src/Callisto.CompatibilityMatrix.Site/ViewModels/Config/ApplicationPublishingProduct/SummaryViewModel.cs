/*
 * Plain holder of an application publishing product's ID and name.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ApplicationPublishingProduct;

public class SummaryViewModel
{
    public int ApplicationPublishingProductID { get; set; }

    public string Name { get; set; }

    public SummaryViewModel() { }
}
