/*
 * Summary of a mobile requirement link that keeps both IDs and the summary but not notes.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileRequirement
{
    public class SummaryModel
    {
        public int ProductVersionID { get; set; }
        public Guid MobileRequirementID { get; set; }
        public Config.MobileRequirement.SummaryModel MobileRequirement { get; set; }
    }
}
