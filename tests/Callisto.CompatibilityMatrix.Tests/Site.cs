using Bunit;
using Callisto.CompatibilityMatrix.Site.Services.Api;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Api = Callisto.CompatibilityMatrix.Stubs.Api;

namespace Callisto.CompatibilityMatrix.Tests;

/// <summary>
/// The site's services and view models, joined by the site's own registration, talking to the
/// stand-in API hosted in this process. Each instance starts with an empty API.
/// </summary>
public sealed class Site : IDisposable
{
    private readonly WebApplicationFactory<Api.Program> root = new();
    private readonly WebApplicationFactory<Api.Program> api;
    private readonly IConfiguration configuration;
    private readonly ServiceProvider services;

    /// <param name="configureApi">Changes to the stand-in API's host for one test, e.g. a middleware that answers 403.</param>
    /// <param name="settings">Site settings beside Api:BaseAddress, e.g. Reports:HiddenSections:0.</param>
    public Site(Action<IWebHostBuilder> configureApi = null, IDictionary<string, string> settings = null)
    {
        api = configureApi is null ? root : root.WithWebHostBuilder(configureApi);
        // Later sources win, so settings can override Api:BaseAddress.
        configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string> { ["Api:BaseAddress"] = "http://localhost/" })
            .AddInMemoryCollection(settings ?? new Dictionary<string, string>())
            .Build();

        var collection = new ServiceCollection();
        Join(collection);
        services = collection.BuildServiceProvider();
    }

    /// <summary>A site whose API answers 403 to the requests that <paramref name="refuses"/> picks.</summary>
    public static Site Refusing(Func<HttpRequest, bool> refuses) =>
        new(configureApi: builder => builder.ConfigureServices(services => services.AddSingleton<IStartupFilter>(new Refusal(refuses))));

    public T Get<T>() where T : notnull => services.GetRequiredService<T>();

    /// <summary>A bUnit context for rendering the site's components, its services joined the same way and talking to the same API.</summary>
    public BunitContext Components()
    {
        // This default is static and applies to every bUnit context in the test run.
        BunitContext.DefaultWaitTimeout = TimeSpan.FromSeconds(10);
        var context = new BunitContext();
        context.JSInterop.Mode = JSRuntimeMode.Loose;
        Join(context.Services);
        return context;
    }

    /// <summary>Starts what opens a modal, fills the modal's view model as the user would, and waits for the opener to finish.</summary>
    public async Task ThroughModal<TModal>(Func<Task> opener, Func<TModal, Task> fill) where TModal : notnull
    {
        // Started without awaiting, because the opener finishes only after the modal is filled;
        // awaiting it first would never return.
        var opening = opener();
        await fill(Get<TModal>());
        await opening;
    }

    private void Join(IServiceCollection collection)
    {
        // Registered as IConfiguration, the field's declared type, for services that take it.
        collection.AddSingleton(configuration);
        collection.AddCompatibilityMatrixSite(configuration);
        // Requests go in memory to the hosted API rather than over a socket.
        collection.AddHttpClient(HttpClientNames.Default).ConfigurePrimaryHttpMessageHandler(() => api.Server.CreateHandler());
    }

    private sealed class Refusal(Func<HttpRequest, bool> refuses) : IStartupFilter
    {
        public Action<IApplicationBuilder> Configure(Action<IApplicationBuilder> next) => app =>
        {
            app.Use(async (context, following) =>
            {
                if (refuses(context.Request))
                    context.Response.StatusCode = StatusCodes.Status403Forbidden;
                else
                    await following();
            });
            // The refusal is added ahead of the API's own pipeline, so a refused request never
            // reaches its endpoints.
            next(app);
        };
    }

    public void Dispose()
    {
        services.Dispose();
        // Disposing root also disposes the factory derived from it by WithWebHostBuilder.
        root.Dispose();
    }
}
