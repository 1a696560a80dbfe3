/*
 * Int-keyed config client for the DBMS DTOs; List() sends GET config/dbmses.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.Dbms;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class DbmsesService : ConfigService<int, GetResponse, ListResponse, CreateRequest, CreateResponse, UpdateRequest>, IDbmsesService
{
    public DbmsesService(HttpClient http)
        : base(http, "config/dbmses")
    {
    }
}
