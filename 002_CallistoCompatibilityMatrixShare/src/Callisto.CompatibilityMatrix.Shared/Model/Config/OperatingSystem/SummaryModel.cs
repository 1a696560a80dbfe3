/*
 * Operating system summary keyed by OperatingSystemID, with name and SortOrder.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.OperatingSystem;

public class SummaryModel
{
    public int OperatingSystemID { get; set; }
    public string Name { get; set; }
    public int SortOrder { get; set; }
}
