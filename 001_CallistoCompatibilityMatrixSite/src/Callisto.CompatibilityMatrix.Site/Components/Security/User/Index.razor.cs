/*
 * Loads an injected view model when the component initializes, and turns a
 * ServiceAccessDeniedException from that load into a flag instead of letting it escape.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Security.User;

public partial class Index
{
    /// <summary>
    /// Set only when loading throws ServiceAccessDeniedException; any other exception still
    /// propagates.
    /// </summary>
    private bool HasAccessError { get; set; }

    protected override async Task OnInitializedAsync()
    {
        try
        {
            await ViewModel.Load();
        }
        catch (ServiceAccessDeniedException)
        {
            HasAccessError = true;
        }
    }

    [Inject]
    private ViewModels.Security.User.IndexViewModel ViewModel { get; set; } = null!;
}
