/*
 * Create result echoing the operating system's integer ID, name and SortOrder.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.OperatingSystem;

public class CreateResponse
{
    public int ID { get; set; }
    public string Name { get; set; }
    public int SortOrder { get; set; }
}
