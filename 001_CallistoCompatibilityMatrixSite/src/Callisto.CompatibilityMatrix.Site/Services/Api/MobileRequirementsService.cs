/*
 * Guid-keyed config client for the mobile requirement DTOs under config/mobile-requirements; Get
 * and Update append the Guid after the slash.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileRequirement;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class MobileRequirementsService : ConfigService<Guid, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IMobileRequirementsService
{
    public MobileRequirementsService(HttpClient http)
        : base(http, "config/mobile-requirements")
    {
    }
}
