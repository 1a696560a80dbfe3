/*
 * Guid-keyed config client for the mobile network DTOs under config/mobile-networks; Get and
 * Update put the Guid after the slash.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileNetwork;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class MobileNetworksService : ConfigService<Guid, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IMobileNetworksService
{
    public MobileNetworksService(HttpClient http)
        : base(http, "config/mobile-networks")
    {
    }
}
