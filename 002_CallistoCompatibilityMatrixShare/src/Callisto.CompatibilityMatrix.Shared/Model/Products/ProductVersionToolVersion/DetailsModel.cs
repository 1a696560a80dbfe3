/*
 * Read model for a product version's tool version: its ID, a name and a Config tool-group-product
 * summary that starts as a new instance, not null.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionToolVersion
{
    public class DetailsModel
    {
        public int ProductVersionID { get; set; }
        public string? Name { get; set; }
        public Config.ToolGroupProduct.SummaryModel ToolGroupProduct { get; set; } = new Config.ToolGroupProduct.SummaryModel();
    }
}
