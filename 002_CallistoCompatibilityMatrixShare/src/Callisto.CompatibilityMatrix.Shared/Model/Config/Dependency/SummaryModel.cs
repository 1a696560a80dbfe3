/*
 * Dependency summary keyed by DependencyID, with its description text.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Dependency;

public class SummaryModel
{
    public int DependencyID { get; set; }
    public string Description { get; set; }
}
