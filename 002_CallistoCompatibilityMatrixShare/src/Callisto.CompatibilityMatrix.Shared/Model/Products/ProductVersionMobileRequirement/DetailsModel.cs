/*
 * Read model for a mobile requirement link: product-version ID, Guid requirement ID, notes and a
 * requirement summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileRequirement
{
    public class DetailsModel
    {
        public int ProductVersionID { get; set; }
        public Guid MobileRequirementID { get; set; }
        public string? Notes { get; set; }
        public Config.MobileRequirement.SummaryModel MobileRequirement { get; set; }
    }
}
