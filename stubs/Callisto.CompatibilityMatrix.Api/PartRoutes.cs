// Stand-in for the Compatibility Matrix's backend API: a version's enterprise and remote-client parts.
using System.Text.Json;
using System.Text.Json.Nodes;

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

        app.RefuseUnknownItems();
    }

    /// <summary>The configured item that a part points at, by the part's route, e.g. a DBMS through "DbmsID".</summary>
    private static readonly Dictionary<string, string> Items = new()
    {
        ["dependencies"] = "Dependency",
        ["enterprise-ancillary-server-dbmses"] = "Dbms",
        ["enterprise-ancillary-server-operating-systems"] = "OperatingSystem",
        ["enterprise-client-dbmses"] = "Dbms",
        ["enterprise-client-operating-systems"] = "OperatingSystem",
        ["enterprise-database-server-dbmses"] = "Dbms",
        ["enterprise-database-server-operating-systems"] = "OperatingSystem",
        ["integrated-products"] = "IntegratedProduct",
        ["licenses"] = "License",
        ["lifecycle-policies"] = "LifecyclePolicy",
        ["networks"] = "Network",
        ["optional-products"] = "OptionalProduct",
        ["virtualizations"] = "Virtualization",
        ["remote-client-technology-application-publishing-products"] = "ApplicationPublishingProduct",
        ["remote-client-technology-dbmses"] = "Dbms",
        ["remote-client-technology-operating-systems"] = "OperatingSystem",
    };

    /// <summary>A part, or a product through its type, may only be added or changed to point at a configured item that exists: 400 with the message otherwise.</summary>
    private static void RefuseUnknownItems(this WebApplication app)
    {
        var store = app.Services.GetRequiredService<Store>();

        app.Use(async (context, next) =>
        {
            var path = context.Request.Path.Value!.Split('/', StringSplitOptions.RemoveEmptyEntries);
            var entity = path switch
            {
                ["products", _, "versions", _, var part, ..] => Items.GetValueOrDefault(part),
                ["products"] or ["products", _] => "ProductType",
                _ => null,
            };
            if (context.Request.Method is "POST" or "PUT" && entity is not null)
            {
                context.Request.EnableBuffering();
                JsonObject body;
                try
                {
                    body = await JsonNode.ParseAsync(context.Request.Body) as JsonObject;
                }
                catch (JsonException)
                {
                    body = null;
                }
                context.Request.Body.Position = 0;

                var id = body?.FirstOrDefault(x => string.Equals(x.Key, entity + "ID", StringComparison.OrdinalIgnoreCase)).Value?.ToString() ?? "0";
                if (body is not null && store.Table(entity).Find(id) is null)
                {
                    await Results.Text($"{entity} {id} does not exist.", statusCode: StatusCodes.Status400BadRequest).ExecuteAsync(context);
                    return;
                }
            }

            await next();
        });
    }
}
