/*
 * Virtualization client that passes the given HttpClient and the "config/virtualizations" route to
 * the generic ConfigService base, with integer IDs and the virtualization DTOs.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.Virtualization;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class VirtualizationsService : ConfigService<int, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IVirtualizationsService
{
    public VirtualizationsService(HttpClient http)
        : base(http, "config/virtualizations")
    {
    }
}
