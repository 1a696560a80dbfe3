/*
 * Create result giving the new Dbms integer ID and name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Dbms;

public class CreateResponse
{
    public int ID { get; set; }
    public string Name { get; set; }
}
