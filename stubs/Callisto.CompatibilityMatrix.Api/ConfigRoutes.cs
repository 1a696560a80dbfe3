// Stand-in for the Compatibility Matrix's backend API: tool groups and their products (config/tool-groups, config/tool-group-products).
namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class ConfigRoutes
{
    public static void MapToolGroups(this WebApplication app)
    {
    }
}
