/*
 * Int-keyed config client for the lifecycle policy DTOs; Get(4) sends GET
 * config/lifecycle-policies/4 and reads a GetResponse.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.LifecyclePolicy;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class LifecyclePoliciesService : ConfigService<int, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, ILifecyclePoliciesService
{
    public LifecyclePoliciesService(HttpClient http)
        : base(http, "config/lifecycle-policies")
    {
    }
}
