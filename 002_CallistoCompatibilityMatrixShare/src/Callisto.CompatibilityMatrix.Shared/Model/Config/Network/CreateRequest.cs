/*
 * Create payload for a network entry, identified by its protocol string.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Network;

public class CreateRequest
{
    public string Protocol { get; set; }
}
