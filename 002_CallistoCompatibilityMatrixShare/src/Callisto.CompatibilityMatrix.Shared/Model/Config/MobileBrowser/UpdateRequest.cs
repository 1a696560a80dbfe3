/*
 * Update payload for a mobile browser; only the name is sent.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileBrowser;

public class UpdateRequest
{
    public string Name { get; set; }
}
