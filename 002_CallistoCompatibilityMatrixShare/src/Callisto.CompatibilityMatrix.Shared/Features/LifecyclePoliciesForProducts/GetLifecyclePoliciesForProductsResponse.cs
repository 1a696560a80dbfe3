/*
 * Result of the product lifecycle query: a flat list of per-version rows, each with its own dates
 * and support flags and a pointer to shared product details. The list starts as an empty array
 * unless an initializer sets it.
 */
namespace Callisto.CompatibilityMatrix.Shared.Features.LifecyclePoliciesForProducts;

public sealed class GetLifecyclePoliciesForProductsResponse
{
    public IEnumerable<LifecyclePoliciesForProduct> LifecyclePolicies { get; init; } =
        Array.Empty<LifecyclePoliciesForProduct>();

    public sealed class LifecyclePoliciesForProduct
    {
        public sealed class ProductInfo
        {
            /// <summary>
            /// Hashing and equality both use only ProductID, so two ProductInfo objects with ID 7
            /// but different names count as equal, for example when rows are grouped by Product.
            /// </summary>
            public override int GetHashCode()
            {
                return ProductID.GetHashCode();
            }

            /// <summary>
            /// A null or non-ProductInfo argument gives a null int?, which never equals ProductID,
            /// so the result is false.
            /// </summary>
            public override bool Equals(object obj)
            {
                return (obj as ProductInfo)?.ProductID == ProductID;
            }

            public int ProductID { get; init; }

            public string ProductName { get; init; }
            public bool IsDiscontinued { get; init; }
            public DateTime? DiscontinuedDT { get; init; }
            public string DiscontinuedAssistanceText { get; init; }
        }

        public int ProductVersionID { get; init; }
        public string Version { get; init; }
        public bool IsOnFrequentUpdatesSchedule { get; init; }
        public DateTime? ReleaseDateUtc { get; init; }
        public DateTime? FullFixesSupportUntilDateUtc { get; init; }
        public DateTime? LongTermFixesSupportUntilDateUtc { get; init; }
        public bool HasDiscontinuedFixesSupportPolicy { get; init; }

        public ProductInfo Product { get; init; }
    }
}
