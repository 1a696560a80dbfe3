/*
 * Update payload for a license, holding only the new name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.License;

public class UpdateRequest
{
    public string Name { get; set; }
}
