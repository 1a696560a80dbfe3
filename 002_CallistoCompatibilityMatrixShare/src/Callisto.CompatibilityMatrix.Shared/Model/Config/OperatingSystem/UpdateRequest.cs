/*
 * Update payload changing an operating system's name and SortOrder together.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.OperatingSystem;

public class UpdateRequest
{
    public string Name { get; set; }
    public int SortOrder { get; set; }
}
