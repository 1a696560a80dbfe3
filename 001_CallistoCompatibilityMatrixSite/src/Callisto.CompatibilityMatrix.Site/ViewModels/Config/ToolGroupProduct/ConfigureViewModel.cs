/*
 * Pairs a product with a tool product and an IsMember flag, one entry per configurable product.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ToolGroupProduct;

public class ConfigureViewModel
{
    public int ProductID { get; set; }

    public int ToolProductID { get; set; }

    public bool IsMember { get; set; }

    public Products.Product.SummaryViewModel Product { get; set; }
    
    public ConfigureViewModel() { }
}
