/*
 * Asks for a dependencies report of a given report type for one dependency identifier.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Reports
{
    public class DependenciesRequest
    {
        public ReportType ReportType { get; set; }
        public int DependencyID { get; set; }
    }
}
