/*
 * Shorter read model for a dependency link: it adds ProductID, omits Notes, and embeds the same
 * Config dependency summary type.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionDependency
{
    public class SummaryModel
    {
        public int ProductID { get; set; }
        public int ProductVersionID { get; set; }
        public int ProductVersionDependencyID { get; set; }
        public int DependencyID { get; set; }
        public Config.Dependency.SummaryModel Dependency { get; set; }
    }
}
