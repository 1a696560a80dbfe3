/*
 * Create payload for a Dbms entry, supplying only its name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Dbms;

public class CreateRequest
{
    public string Name { get; set; }
}
