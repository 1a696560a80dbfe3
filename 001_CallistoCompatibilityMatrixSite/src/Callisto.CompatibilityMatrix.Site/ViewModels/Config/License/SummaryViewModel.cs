/*
 * Plain holder pairing a license's integer ID with its name.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.License;

public class SummaryViewModel
{
    public int LicenseID { get; set; }
    public string Name { get; set; }
}
