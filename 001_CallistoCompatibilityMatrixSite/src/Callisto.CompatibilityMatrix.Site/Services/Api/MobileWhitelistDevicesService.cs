/*
 * Binds the shared configuration client to the config/mobile-whitelist-devices route with Guid
 * keys. Every call this class offers is inherited from ConfigService.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileWhitelistDevice;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class MobileWhitelistDevicesService : ConfigService<Guid, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IMobileWhitelistDevicesService
{
    public MobileWhitelistDevicesService(HttpClient http)
        : base(http, "config/mobile-whitelist-devices")
    {
    }
}
