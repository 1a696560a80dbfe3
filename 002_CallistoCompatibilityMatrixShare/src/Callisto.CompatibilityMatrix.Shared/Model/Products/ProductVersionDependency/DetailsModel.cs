/*
 * Read model for one product-version dependency link, carrying the link's ID, both side IDs, notes
 * and an embedded Config dependency summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionDependency
{
    public class DetailsModel
    {
        public int ProductVersionID { get; set; }
        public int ProductVersionDependencyID { get; set; }
        public int DependencyID { get; set; }
        public string? Notes { get; set; }
        public Config.Dependency.SummaryModel Dependency { get; set; }
    }
}
