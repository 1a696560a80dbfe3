/*
 * Compile-time integer IDs for four lifecycle policies, numbered 1 to 4 and usable as switch case
 * labels.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.LifecyclePolicy;

public static class LifecyclePolicyIDs
{
    public const int FullFixesSupport = 1;
    public const int LongTermFixesSupport = 2;
    public const int FrequentUpdates = 3;
    public const int DiscontinuedFixesSupport = 4;
}
