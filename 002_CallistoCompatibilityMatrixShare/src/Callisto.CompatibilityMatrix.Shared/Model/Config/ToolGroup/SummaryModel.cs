/*
 * List-row form of a tool group: product ID and name with its tool-product links, initialized to
 * an empty list.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroupProduct;

namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroup;

public class SummaryModel
{
    public int ProductID { get; set; }
    public string Name { get; set; }
    public IEnumerable<ToolGroupProduct.SummaryModel> ToolGroupProducts { get; set; } = new List<ToolGroupProduct.SummaryModel>();
}
