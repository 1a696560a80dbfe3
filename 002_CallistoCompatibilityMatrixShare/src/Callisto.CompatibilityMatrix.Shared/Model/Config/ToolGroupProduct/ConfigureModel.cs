/*
 * Membership setting for one tool in a product's tool group; IsMember marks inclusion, and Product
 * starts as an empty summary instead of null.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.Product;

namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroupProduct;

public class ConfigureModel
{
    public int ProductID { get; set; }
    public int ToolProductID { get; set; }
    public bool IsMember { get; set; }
    public Products.Product.SummaryModel Product { get; set; } = new();
}
