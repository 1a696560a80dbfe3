/*
 * Guid-keyed config client for the mobile device DTOs under config/mobile-devices; Get and Update
 * put the Guid after the slash.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileDevice;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class MobileDevicesService : ConfigService<Guid, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IMobileDevicesService
{
    public MobileDevicesService(HttpClient http)
        : base(http, "config/mobile-devices")
    {
    }
}
