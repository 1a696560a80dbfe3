/*
 * Candidate product for a tool group, given by ProductID and name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroup;

public class CandidateModel
{
    public int ProductID { get; set; }
    public string Name { get; set; }
}
