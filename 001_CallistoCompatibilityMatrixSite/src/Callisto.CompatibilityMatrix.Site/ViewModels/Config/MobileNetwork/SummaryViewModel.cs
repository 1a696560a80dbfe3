namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileNetwork
{
    /// <summary>
    /// Plain ID and name pair with no behaviour or validation.
    /// </summary>
    public class SummaryViewModel
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
    }
}
