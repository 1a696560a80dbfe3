// Stand-in for the Compatibility Matrix's backend API, which is not part of this project: a small
// minimal API over an in-memory store that starts empty. Its route table is below.
namespace Callisto.CompatibilityMatrix.Stubs.Api;

public class Program
{
    public static void Main(string[] args) => Build(args).Run();

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Services.AddSingleton<Store>();
        builder.Services.AddCors(options => options.AddDefaultPolicy(policy => policy
            .WithOrigins(builder.Configuration.GetSection("Cors:Origins").Get<string[]>() ?? Array.Empty<string>())
            .AllowAnyHeader()
            .AllowAnyMethod()));

        var app = builder.Build();
        app.UseCors();

        foreach (var (entity, plural) in new[]
        {
            ("ApplicationPublishingProduct", "application-publishing-products"), ("Dbms", "dbmses"), ("Dependency", "dependencies"),
            ("IntegratedProduct", "integrated-products"), ("License", "licenses"), ("LifecyclePolicy", "lifecycle-policies"),
            ("Network", "networks"), ("OperatingSystem", "operating-systems"), ("OptionalProduct", "optional-products"),
            ("ProductType", "product-types"), ("Virtualization", "virtualizations"),
            ("MobileBESLicense", "mobile-bes-licenses"), ("MobileBrowser", "mobile-browsers"), ("MobileDevice", "mobile-devices"),
            ("MobileNetwork", "mobile-networks"), ("MobileOperatingSystem", "mobile-operating-systems"),
            ("MobileRequirement", "mobile-requirements"), ("MobileWhitelistDevice", "mobile-whitelist-devices"),
        })
            app.MapConfig(entity, plural);
        app.MapToolGroups();
        app.MapProducts();
        app.MapProductVersionParts();
        app.MapProductVersionLifecyclePolicies();
        app.MapProductVersionMobileParts();
        app.MapReports();
        app.MapSecurity();

        return app;
    }
}
