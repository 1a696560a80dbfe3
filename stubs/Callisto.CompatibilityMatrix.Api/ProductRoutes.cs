// Stand-in for the Compatibility Matrix's backend API: products, their versions and a version's revisions, notes and tools.
namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class ProductRoutes
{
    public static void MapProducts(this WebApplication app)
    {
    }
}
