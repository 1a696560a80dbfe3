/*
 * Update payload for a virtualization entry, replacing only its product.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Virtualization;

public class UpdateRequest
{
    public string Product { get; set; }
}
