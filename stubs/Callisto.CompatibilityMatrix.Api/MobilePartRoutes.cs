// Stand-in for the Compatibility Matrix's backend API: a version's mobile parts.
namespace Callisto.CompatibilityMatrix.Stubs.Api;

public static class MobilePartRoutes
{
    public static void MapProductVersionMobileParts(this WebApplication app)
    {
        foreach (var (entity, part, keyName) in new[]
        {
            ("MobileBESLicense", "mobile-bes-licenses", "MobileBESLicenseID"),
            ("MobileBrowser", "mobile-browsers", "MobileBrowserID"),
            ("MobileNetwork", "mobile-networks", "MobileNetworkID"),
            ("MobileOfflineNetworkNote", "mobile-offline-network-notes", "ProductVersionMobileOfflineNetworkNoteID"),
            ("MobileOperatingSystem", "mobile-operating-systems", "MobileOperatingSystemID"),
            ("MobileRequirement", "mobile-requirements", "MobileRequirementID"),
            ("MobileWhitelistDevice", "mobile-whitelist-devices", "MobileWhitelistDeviceID"),
        })
            app.MapProductVersionMobilePart(entity, part, keyName);
    }
}
