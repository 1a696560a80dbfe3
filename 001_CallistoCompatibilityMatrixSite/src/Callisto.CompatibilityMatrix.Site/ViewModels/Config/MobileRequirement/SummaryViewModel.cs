/*
 * Plain holder of a mobile requirement's ID and Name.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileRequirement
{
    public class SummaryViewModel
    {
        public Guid ID { get; set; }

        public string? Name { get; set; }
    }
}
