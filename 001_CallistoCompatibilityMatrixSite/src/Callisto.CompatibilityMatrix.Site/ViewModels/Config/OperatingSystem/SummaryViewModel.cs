/*
 * Plain data holder for an operating system's ID, name and sort order.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.OperatingSystem;

public class SummaryViewModel
{
    public int OperatingSystemID { get; set; }

    public string Name { get; set; } = default!;

    public int SortOrder { get; set; }
}
