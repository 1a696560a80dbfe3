/*
 * Update payload for a mobile network, carrying only the name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileNetwork;

public class UpdateRequest
{
    public string Name { get; set; }
}
