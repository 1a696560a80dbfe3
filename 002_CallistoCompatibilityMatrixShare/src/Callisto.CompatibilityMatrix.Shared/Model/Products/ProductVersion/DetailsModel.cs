/*
 * Full view of one product version. Product starts as an empty summary instead of null, so reading
 * Product.Name gives null rather than throwing when the summary was never filled.
 */
using System;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion
{
    public class DetailsModel
    {
        public int ProductVersionID { get; set; }
        public int ProductID { get; set; }
        public string Version { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime? ReleaseDT { get; set; }
        public ProductVersionVisibility Visibility { get; set; }
        public bool IsLifecycleScheduleVisible { get; set; }
        public Callisto.CompatibilityMatrix.Shared.Model.Products.Product.SummaryModel Product { get; set; } = new Products.Product.SummaryModel();
    }
}
