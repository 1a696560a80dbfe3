// Stand-in for the Compatibility Matrix's backend API: a version's mobile parts.
namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class MobilePartRoutes
{
    public static void MapProductVersionMobileParts(this WebApplication app)
    {
    }
}
