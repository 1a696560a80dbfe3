/*
 * Product-to-tool link with a plain ToolProduct summary, which stays null until assigned.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.Product;

namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroupProduct;

public class SummaryModel
{
    public int ProductID { get; set; }
    public int ToolProductID { get; set; }
    public Products.Product.SummaryModel ToolProduct { get; set; }
}
