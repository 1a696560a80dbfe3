/*
 * Binds the shared configuration client to the config/operating-systems route with int keys. All
 * of its calls come from ConfigService.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.OperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class OperatingSystemsService : ConfigService<int, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IOperatingSystemsService
{
    public OperatingSystemsService(HttpClient http)
        : base(http, "config/operating-systems")
    {
    }
}
