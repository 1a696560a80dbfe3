// Stand-in for the Compatibility Matrix's backend API: a version's enterprise and remote-client parts.
namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class PartRoutes
{
    public static void MapProductVersionParts(this WebApplication app)
    {
        foreach (var (entity, part) in new[]
        {
            ("Dependency", "dependencies"),
            ("EnterpriseAncillaryServerDbms", "enterprise-ancillary-server-dbmses"),
            ("EnterpriseAncillaryServerOperatingSystem", "enterprise-ancillary-server-operating-systems"),
            ("EnterpriseClientDbms", "enterprise-client-dbmses"),
            ("EnterpriseClientOperatingSystem", "enterprise-client-operating-systems"),
            ("EnterpriseDatabaseServerDbms", "enterprise-database-server-dbmses"),
            ("EnterpriseDatabaseServerOperatingSystem", "enterprise-database-server-operating-systems"),
            ("IntegratedProduct", "integrated-products"),
            ("License", "licenses"),
            ("LifecyclePolicy", "lifecycle-policies"),
            ("Network", "networks"),
            ("OptionalProduct", "optional-products"),
            ("Virtualization", "virtualizations"),
            ("RemoteClientTechnologyApplicationPublishingProduct", "remote-client-technology-application-publishing-products"),
            ("RemoteClientTechnologyDbms", "remote-client-technology-dbmses"),
            ("RemoteClientTechnologyOperatingSystem", "remote-client-technology-operating-systems"),
        })
            app.MapProductVersionPart(entity, part);
    }
}
