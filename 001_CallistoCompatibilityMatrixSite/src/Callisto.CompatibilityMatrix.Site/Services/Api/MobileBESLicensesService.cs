/*
 * Guid-keyed config client for the mobile BES license DTOs; Get(id) appends the Guid's default
 * string form to config/mobile-bes-licenses/.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileBESLicense;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class MobileBESLicensesService : ConfigService<Guid, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IMobileBESLicensesService
{
    public MobileBESLicensesService(HttpClient http)
        : base(http, "config/mobile-bes-licenses")
    {
    }
}
