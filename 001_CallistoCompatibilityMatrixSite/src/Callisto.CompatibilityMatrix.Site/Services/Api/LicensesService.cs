/*
 * Int-keyed config client for the license DTOs; Update(2, r) sends PUT config/licenses/2.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.License;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class LicensesService : ConfigService<int, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, ILicensesService
{
    public LicensesService(HttpClient http)
        : base(http, "config/licenses")
    {
    }
}
