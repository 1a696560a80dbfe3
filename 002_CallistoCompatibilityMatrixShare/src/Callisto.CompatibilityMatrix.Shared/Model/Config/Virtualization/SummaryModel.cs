/*
 * Virtualization summary keyed by VirtualizationID, with the product string.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.Virtualization;

public class SummaryModel
{
    public int VirtualizationID { get; set; }
    public string Product { get; set; }
}
