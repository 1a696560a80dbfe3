/*
 * Plain data holder for an optional product's ID and name.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.OptionalProduct;

public class SummaryViewModel
{
    public int OptionalProductID { get; set; }

    public string Name { get; set; } = default!;
}
