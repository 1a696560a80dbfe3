/*
 * Boots the Blazor WebAssembly client. It mounts App at #app and HeadOutlet after head, registers
 * the site's services from configuration, and then registers SettingsAuthenticationStateProvider
 * as the scoped AuthenticationStateProvider.
 */
using Callisto.CompatibilityMatrix.Site;
using Callisto.CompatibilityMatrix.Stubs.SignIn;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");
builder.RootComponents.Add<HeadOutlet>("head::after");

builder.Services.AddCompatibilityMatrixSite(builder.Configuration);
builder.Services.AddScoped<AuthenticationStateProvider, SettingsAuthenticationStateProvider>();

await builder.Build().RunAsync();
