// Stand-in for the Compatibility Matrix's backend API: a version's enterprise and remote-client parts.
namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class PartRoutes
{
    public static void MapProductVersionParts(this WebApplication app)
    {
    }
}
