/*
 * Plain holder of a mobile operating system's ID and Name.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileOperatingSystem
{
    public class SummaryViewModel
    {
        public Guid ID { get; set; }

        public string? Name { get; set; }
    }
}
