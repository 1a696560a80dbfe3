/*
 * Registers the modal and toast services as scoped, so components in one scope share one instance
 * of each.
 */
using Callisto.AspNetCore.Components.Blazor;

namespace Microsoft.Extensions.DependencyInjection;

public static class Components
{
    public static IServiceCollection AddCallistoBlazorComponents(this IServiceCollection services)
    {
        services.AddScoped<IModalService, ModalService>();
        services.AddScoped<IToastService, ToastService>();

        return services;
    }
}
