/*
 * Create result giving the mobile network's Guid ID and name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileNetwork;

public class CreateResponse
{
    public Guid ID { get; set; }
    public string Name { get; set; }
}
