/*
 * Create payload for a mobile browser, supplying only its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileBrowser;

public class CreateRequest
{
    public string Name { get; set; }
}
