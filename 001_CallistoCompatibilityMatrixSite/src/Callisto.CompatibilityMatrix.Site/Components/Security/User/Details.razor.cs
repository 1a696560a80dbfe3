/*
 * Blazor component that loads the injected user DetailsViewModel from its UserID parameter once,
 * on initialization.
 */
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Security.User;

public partial class Details
{
    [Parameter]
    public int UserID { get; set; }

    protected override Task OnInitializedAsync() => ViewModel.Load(UserID);

    [Inject]
    private ViewModels.Security.User.DetailsViewModel ViewModel { get; set; } = null!;
}
