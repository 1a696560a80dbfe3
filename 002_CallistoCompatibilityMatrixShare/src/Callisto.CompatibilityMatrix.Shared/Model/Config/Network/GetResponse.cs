/*
 * Read model for one network: integer ID and protocol text.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Network;

public class GetResponse
{
    public int ID { get; set; }
    public string Protocol { get; set; }
}
