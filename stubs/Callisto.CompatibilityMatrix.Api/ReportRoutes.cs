// Stand-in for the Compatibility Matrix's backend API: the reports and the lifecycle policies search.
namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class ReportRoutes
{
    public static void MapReports(this WebApplication app)
    {
    }
}
