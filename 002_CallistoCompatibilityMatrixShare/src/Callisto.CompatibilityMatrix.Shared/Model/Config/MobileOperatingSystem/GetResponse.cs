/*
 * Read model for one mobile operating system, keyed by Guid.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileOperatingSystem;

public class GetResponse
{
    public Guid ID { get; set; }
    public string Name { get; set; }
}
