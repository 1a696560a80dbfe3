/*
 * MediatR request with no inputs; its handler returns selectable products in a Result.
 */
using MediatR;

namespace Callisto.CompatibilityMatrix.Shared.Features.LifecyclePoliciesForProducts;

public class GetSelectableProductsQuery : IRequest<Result<GetSelectableProductsResponse>>
{
}
