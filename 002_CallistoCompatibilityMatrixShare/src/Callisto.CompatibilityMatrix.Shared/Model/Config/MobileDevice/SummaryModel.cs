/*
 * Mobile device summary with Guid ID, name and specification URL.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileDevice;

public class SummaryModel
{
    public Guid ID { get; set; }
    public string Name { get; set; }
    public string SpecificationUrl { get; set; }
}
