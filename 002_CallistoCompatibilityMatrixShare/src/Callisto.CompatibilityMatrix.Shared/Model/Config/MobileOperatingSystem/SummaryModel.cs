/*
 * Mobile operating system summary with Guid ID and name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileOperatingSystem;

public class SummaryModel
{
    public Guid ID { get; set; }
    public string Name { get; set; }
}
