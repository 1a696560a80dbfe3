/*
 * Create payload for an operating system: a name plus an integer SortOrder.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.OperatingSystem;

public class CreateRequest
{
    public string Name { get; set; }
    public int SortOrder { get; set; }
}
