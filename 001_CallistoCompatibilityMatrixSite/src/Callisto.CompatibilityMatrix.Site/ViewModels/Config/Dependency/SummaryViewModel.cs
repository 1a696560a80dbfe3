/*
 * Plain data holder pairing a dependency ID with its description, with no behaviour.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.Dependency
{
    public class SummaryViewModel
    {
        public int DependencyID { get; set; }
        public string Description { get; set; }
    }
}
