/*
 * Summary of a Dbms entry, keyed by DbmsID instead of ID.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Dbms;

public class SummaryModel
{
    public int DbmsID { get; set; }
    public string Name { get; set; }
}
