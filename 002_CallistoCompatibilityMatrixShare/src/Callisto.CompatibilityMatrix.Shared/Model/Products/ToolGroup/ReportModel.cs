/*
 * Names a tool group and lists version strings. Versions starts as an empty list.
 */
using System.Collections.Generic;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ToolGroup
{
    public class ReportModel
    {
        public string ToolGroupName { get; set; }
        public IEnumerable<string> Versions { get; set; } = new List<string>();
    }
}
