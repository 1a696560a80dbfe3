/*
 * Create payload for a license, supplying only its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.License;

public class CreateRequest
{
    public string Name { get; set; }
}
