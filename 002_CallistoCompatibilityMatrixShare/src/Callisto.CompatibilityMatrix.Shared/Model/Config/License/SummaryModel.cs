/*
 * License summary keyed by LicenseID, with the license name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.License;

public class SummaryModel
{
    public int LicenseID { get; set; }
    public string Name { get; set; }
}
