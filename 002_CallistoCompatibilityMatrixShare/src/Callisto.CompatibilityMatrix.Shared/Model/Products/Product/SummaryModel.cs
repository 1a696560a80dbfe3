/*
 * Short product view for lists, with the product type reduced to its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.Product
{
    public class SummaryModel
    {
        public int ProductID { get; set; }
        public string Name { get; set; }
        public bool IsToolGroup { get; set; }
        public string ProductTypeName { get; set; }
    }
}
