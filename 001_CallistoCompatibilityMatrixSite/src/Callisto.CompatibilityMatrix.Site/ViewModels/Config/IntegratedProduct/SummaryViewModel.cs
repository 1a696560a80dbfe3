/*
 * Plain data holder pairing an integrated product ID with its name, with no behaviour.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.IntegratedProduct
{
    public class SummaryViewModel
    {
        public int IntegratedProductID { get; set; }
        public string Name { get; set; }
    }
}
