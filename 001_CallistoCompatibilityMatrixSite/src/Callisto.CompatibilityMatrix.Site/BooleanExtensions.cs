/*
 * Turns a bool into display text: "Yes" for true, "No" for false.
 */
namespace Callisto.CompatibilityMatrix.Site;

internal static class BooleanExtensions
{
    public static string ToYesNo(this bool value) => value ? "Yes" : "No";
}
