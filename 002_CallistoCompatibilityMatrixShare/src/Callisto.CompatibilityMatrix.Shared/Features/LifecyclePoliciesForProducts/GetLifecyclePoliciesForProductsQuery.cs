/*
 * MediatR request for lifecycle policies of the given product IDs; its handler replies with a
 * Result wrapping GetLifecyclePoliciesForProductsResponse.
 */
using MediatR;

namespace Callisto.CompatibilityMatrix.Shared.Features.LifecyclePoliciesForProducts;

public sealed class GetLifecyclePoliciesForProductsQuery
    : IRequest<Result<GetLifecyclePoliciesForProductsResponse>>
{
    public GetLifecyclePoliciesForProductsQuery(IEnumerable<int> productIDs)
    {
        ProductIDs = productIDs;
    }
    
    /// <summary>
    /// The sequence is kept exactly as passed, so a lazy query is enumerated only when the handler
    /// reads it.
    /// </summary>
    public IEnumerable<int> ProductIDs { get; }
}
