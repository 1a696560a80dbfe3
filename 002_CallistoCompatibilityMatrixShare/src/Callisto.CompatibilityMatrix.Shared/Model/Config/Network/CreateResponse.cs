/*
 * Create result giving the network's integer ID and protocol.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Network;

public class CreateResponse
{
    public int ID { get; set; }
    public string Protocol { get; set; }
}
