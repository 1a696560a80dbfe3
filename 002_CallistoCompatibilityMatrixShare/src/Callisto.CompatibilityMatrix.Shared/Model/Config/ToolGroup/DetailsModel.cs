/*
 * Detail view of a tool group keyed by ProductID: the owning product's summary plus its tool
 * links, which start as an empty list. Both SummaryModel types are qualified by namespace because
 * this namespace has its own SummaryModel.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroupProduct;
using Callisto.CompatibilityMatrix.Shared.Model.Products.Product;

namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroup;

public class DetailsModel
{
    public int ProductID { get; set; }
    public Products.Product.SummaryModel Product { get; set; }
    public IEnumerable<ToolGroupProduct.SummaryModel> ToolGroupProducts { get; set; } = new List<ToolGroupProduct.SummaryModel>();
}
