/*
 * Update payload for a Dbms entry; only the name changes.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Dbms;

public class UpdateRequest
{
    public string Name { get; set; }
}
