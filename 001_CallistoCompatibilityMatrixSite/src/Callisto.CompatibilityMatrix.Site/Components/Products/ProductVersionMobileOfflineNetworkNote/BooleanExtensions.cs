namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileOfflineNetworkNote;

internal static class BooleanExtensions
{
    public static string ToYesNo(this bool value) => value ? "Yes" : "No";
}
