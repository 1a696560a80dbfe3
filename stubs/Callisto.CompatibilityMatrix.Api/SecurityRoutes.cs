// Stand-in for the Compatibility Matrix's backend API: users, their roles and their products.
namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class SecurityRoutes
{
    public static void MapSecurity(this WebApplication app)
    {
    }
}
