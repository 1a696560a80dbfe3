/*
 * A tool product with the version strings reported for it. Versions starts as an empty list rather
 * than null.
 */
using System.Collections.Generic;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ToolGroupProduct
{
    public class ReportModel
    {
        public int ToolProductID { get; set; }
        public string Name { get; set; }
        public IEnumerable<string> Versions { get; set; } = new List<string>();
    }
}
