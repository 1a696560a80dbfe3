/*
 * Plain data holder pairing a network ID with its protocol.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.Network;

public class SummaryViewModel
{
    public int NetworkID { get; set; }

    public string Protocol { get; set; } = default!;
}
