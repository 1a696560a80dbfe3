/*
 * Int-keyed config client for the dependency DTOs; Get(7) sends GET config/dependencies/7.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.Dependency;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class DependenciesService : ConfigService<int, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IDependenciesService
{
    public DependenciesService(HttpClient http)
        : base(http, "config/dependencies")
    {
    }
}
