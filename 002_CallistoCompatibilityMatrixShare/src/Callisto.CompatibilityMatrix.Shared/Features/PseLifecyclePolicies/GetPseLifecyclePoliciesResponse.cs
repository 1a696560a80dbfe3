/*
 * Result of the Pse lifecycle query: one row per product version. Release and support-end values
 * are strings rather than DateTime, so any formatting happens before they are set. VersionRank is
 * numeric, and the list defaults to an empty array.
 */
namespace Callisto.CompatibilityMatrix.Shared.Features.PseLifecyclePolicies;

public sealed class GetPseLifecyclePoliciesResponse
{
    public IEnumerable<LifecyclePolicy> LifecyclePolicies { get; init; } = Array.Empty<LifecyclePolicy>();

    public sealed class LifecyclePolicy
    {
        public string ProductName { get; init; }
        public string Version { get; init; }
        public string MajorVersion { get; init; }
        public string MinorVersion { get; init; }
        public string ReleaseDate { get; init; }
        public long VersionRank { get; init; }
        public string FullFixesSupportUntil { get; init; }
        public string LongTermFixesSupportUntil { get; init; }
        public string DiscontinuedFixesSupportUntil { get; init; }
    }
}
