/*
 * Registers the site's UI libraries, authorization, a named HttpClient, the service factory, app
 * settings and every view model found by reflection. View models take the service factory, which
 * is scoped, so each one shares the factory of its scope while being created anew on each
 * resolution.
 */
using Callisto.CompatibilityMatrix.Site.Configuration;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.Services.Api;
using Microsoft.Extensions.Configuration;
using MudBlazor.Services;

namespace Microsoft.Extensions.DependencyInjection;

public static class SiteServiceCollectionExtensions
{
    /// <summary>Joins the site's services and view models, as Program.cs and the tests use them.</summary>
    public static IServiceCollection AddCompatibilityMatrixSite(this IServiceCollection services, IConfiguration configuration)
    {
        services.AddCallistoBlazorComponents();
        services.AddMudServices();
        services.AddAuthorizationCore();
        services.AddCascadingAuthenticationState();

        // The base address is read when the named client is built, not at registration; a missing
        // "Api:BaseAddress" key makes new Uri throw there.
        services.AddHttpClient(HttpClientNames.Default, client => client.BaseAddress = new Uri(configuration["Api:BaseAddress"]!));
        services.AddScoped<IServiceFactory, ServiceFactory>();
        services.AddSingleton<IAppSettings, AppSettings>();

        // Picks concrete top-level classes whose name ends in "ViewModel" under the ViewModels
        // namespace prefix, sub-namespaces included; for example SummaryViewModel and both
        // CreateViewModel classes match, while IndexViewModel.Item is skipped as nested.
        var viewModels = typeof(SiteServiceCollectionExtensions).Assembly.GetTypes()
            .Where(x => x.IsClass && !x.IsAbstract && !x.IsNested && x.Name.EndsWith("ViewModel")
                && x.Namespace?.StartsWith("Callisto.CompatibilityMatrix.Site.ViewModels") == true);
        foreach (var viewModel in viewModels)
            services.AddTransient(viewModel);

        return services;
    }
}
