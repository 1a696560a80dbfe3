/*
 * Plain ID and Name pair for one mobile device.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileDevice
{
    public class SummaryViewModel
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
    }
}
