/*
 * Fetches the two reports. The version report is a GET keyed only by the product version ID, while
 * the dependencies report posts a request object and returns the matching response.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Reports;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ReportsService : ApiService, IReportsService
{
    public ReportsService(HttpClient http)
        : base(http)
    {
    }

    public Task<VersionResponse> Version(int productVersionID) => Get<VersionResponse>($"reports/version/{productVersionID}");

    public Task<DependenciesResponse> Dependencies(DependenciesRequest request) => Post<DependenciesResponse>("reports/dependencies", request);
}
