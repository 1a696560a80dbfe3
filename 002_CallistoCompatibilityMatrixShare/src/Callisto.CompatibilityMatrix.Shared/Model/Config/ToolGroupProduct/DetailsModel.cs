/*
 * Link between a product and one of its tool products; the tool's summary is virtual, so
 * subclasses can override it.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.Product;

namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroupProduct;

public class DetailsModel
{
    public int ProductID { get; set; }
    public int ToolProductID { get; set; }
    public virtual Products.Product.SummaryModel ToolProduct { get; set; }
}
