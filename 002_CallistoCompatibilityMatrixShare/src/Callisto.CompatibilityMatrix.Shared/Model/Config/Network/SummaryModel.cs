/*
 * Network summary keyed by NetworkID, carrying the protocol string.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Network;

public class SummaryModel
{
    public int NetworkID { get; set; }
    public string Protocol { get; set; }
}
