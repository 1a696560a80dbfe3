/*
 * Create payload for a mobile network, supplying only its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileNetwork;

public class CreateRequest
{
    public string Name { get; set; }
}
