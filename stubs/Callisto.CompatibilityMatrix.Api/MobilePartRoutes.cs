// Stand-in for the Compatibility Matrix's backend API: a version's mobile parts.
using System.Text.RegularExpressions;

namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class MobilePartRoutes
{
    public static void MapProductVersionMobileParts(this WebApplication app)
    {
        var parts = new[]
        {
            ("MobileBESLicense", "mobile-bes-licenses", "MobileBESLicenseID"),
            ("MobileBrowser", "mobile-browsers", "MobileBrowserID"),
            ("MobileNetwork", "mobile-networks", "MobileNetworkID"),
            ("MobileOfflineNetworkNote", "mobile-offline-network-notes", "ProductVersionMobileOfflineNetworkNoteID"),
            ("MobileOperatingSystem", "mobile-operating-systems", "MobileOperatingSystemID"),
            ("MobileRequirement", "mobile-requirements", "MobileRequirementID"),
            ("MobileWhitelistDevice", "mobile-whitelist-devices", "MobileWhitelistDeviceID"),
        };
        foreach (var (entity, part, keyName) in parts)
            app.MapProductVersionMobilePart(entity, part, keyName);

        // A PUT is keyed by the configured mobile item that the part names: an ID that the item's list
        // doesn't hold is not found. Offline network notes are keyed by their own ID: a new note comes
        // with the empty ID and is stored under a new one.
        var store = app.Services.GetRequiredService<Store>();
        app.Use(async (context, next) =>
        {
            var segments = context.Request.Path.Value!.Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (HttpMethods.IsPut(context.Request.Method) && segments is ["products", _, "versions", _, var part, var id]
                && parts.FirstOrDefault(x => x.Item2 == part) is (string entity, _, _) && Guid.TryParse(id, out var guid))
            {
                if (entity == "MobileOfflineNetworkNote")
                {
                    if (guid == Guid.Empty)
                        context.Request.RouteValues["id"] = Guid.NewGuid().ToString();
                }
                else if (store.Table(entity).Find(id) is null)
                {
                    var name = Regex.Replace(entity, "(?<=[a-z])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
                    await Results.Text($"There is no {name} with the ID {id}.", statusCode: StatusCodes.Status404NotFound).ExecuteAsync(context);
                    return;
                }
            }
            await next();
        });
    }
}
