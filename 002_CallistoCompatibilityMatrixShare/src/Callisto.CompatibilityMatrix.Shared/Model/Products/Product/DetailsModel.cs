/*
 * Full read view of one product: its own fields, a nested product type summary and the summaries
 * of its versions. Versions and ProductType have no initializer, so each stays null until a
 * producer assigns it.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config;
using System;
using System.Collections.Generic;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.Product
{
    public class DetailsModel
    {
        public int ProductID { get; set; }
        public string Name { get; set; }
        public int ProductTypeID { get; set; }
        public bool IsToolGroup { get; set; }
        public bool IsDiscontinued { get; set; }
        public DateTime? DiscontinuedDT { get; set; }
        public string DiscontinuedAssistanceText { get; set; }
        public string LifecycleNotes { get; set; }
        public Callisto.CompatibilityMatrix.Shared.Model.Config.ProductType.SummaryModel ProductType { get; set; }
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion.SummaryModel> Versions { get; set; }
    }
}
