/*
 * Guid-keyed config client for the mobile operating system DTOs under
 * config/mobile-operating-systems; Get and Update append the Guid after the slash.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class MobileOperatingSystemsService : ConfigService<Guid, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IMobileOperatingSystemsService
{
    public MobileOperatingSystemsService(HttpClient http)
        : base(http, "config/mobile-operating-systems")
    {
    }
}
