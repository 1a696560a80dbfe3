/*
 * Update payload for a network, replacing only its protocol.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Network;

public class UpdateRequest
{
    public string Protocol { get; set; }
}
