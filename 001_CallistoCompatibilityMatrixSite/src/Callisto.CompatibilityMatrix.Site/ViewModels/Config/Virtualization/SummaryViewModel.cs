/*
 * Plain data holder pairing a virtualization ID with its product text.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.Virtualization;

public class SummaryViewModel
{
    public int VirtualizationID { get; set; }
    
    public string Product { get; set; }

    public SummaryViewModel() { }
}
