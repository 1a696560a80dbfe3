/*
 * Binds the shared configuration client to the config/networks route with int keys. Every call is
 * inherited from ConfigService.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.Network;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class NetworksService : ConfigService<int, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, INetworksService
{
    public NetworksService(HttpClient http)
        : base(http, "config/networks")
    {
    }
}
