/*
 * List of product tools as ID and name pairs; Tools defaults to an empty list.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductTool;

public class ListResponse
{
    public IEnumerable<Tool> Tools { get; set; } = new List<Tool>();

    public class Tool
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
