/*
 * Guid-keyed config client for the mobile browser DTOs under config/mobile-browsers; Get and
 * Update put the Guid after the slash.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileBrowser;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class MobileBrowsersService : ConfigService<Guid, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IMobileBrowsersService
{
    public MobileBrowsersService(HttpClient http)
        : base(http, "config/mobile-browsers")
    {
    }
}
