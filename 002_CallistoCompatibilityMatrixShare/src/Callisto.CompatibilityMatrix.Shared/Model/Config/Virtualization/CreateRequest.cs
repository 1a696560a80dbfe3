/*
 * Create payload for a virtualization entry, named by its Product string.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Virtualization;

public class CreateRequest
{
    public string Product { get; set; }
}
