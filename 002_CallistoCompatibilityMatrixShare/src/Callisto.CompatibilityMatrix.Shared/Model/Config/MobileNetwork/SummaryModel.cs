/*
 * Mobile network summary holding Guid ID and name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileNetwork;

public class SummaryModel
{
    public Guid ID { get; set; }
    public string Name { get; set; }
}
