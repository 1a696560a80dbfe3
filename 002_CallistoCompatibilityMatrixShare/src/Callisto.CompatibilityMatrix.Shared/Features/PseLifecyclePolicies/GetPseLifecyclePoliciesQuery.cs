/*
 * MediatR request without parameters, answered with Pse lifecycle policies in a Result.
 */
using MediatR;

namespace Callisto.CompatibilityMatrix.Shared.Features.PseLifecyclePolicies;

public sealed class GetPseLifecyclePoliciesQuery : IRequest<Result<GetPseLifecyclePoliciesResponse>>
{
}
