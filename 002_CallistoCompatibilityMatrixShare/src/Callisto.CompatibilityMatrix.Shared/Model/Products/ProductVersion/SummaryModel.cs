/*
 * Short version view for lists, keeping the owning product's identifier alongside the version's
 * own.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion
{
    public class SummaryModel
    {
        public int ProductID { get; set; }
        public int ProductVersionID { get; set; }
        public string Version { get; set; }
        public string Name { get; set; }
    }
}
