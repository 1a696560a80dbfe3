/*
 * MobileBESLicense summary; unlike integer-keyed summaries it keeps the plain ID name.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.MobileBESLicense;

public class SummaryModel
{
    public Guid ID { get; set; }
    public string Name { get; set; }
}
