/*
 * Modal content that loads its injected view model for the user given by the UserID parameter.
 */
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Security.User;

public partial class Update : IModalContent
{
    [Parameter]
    public string Title { get; set; } = null!;

    [Parameter]
    public int UserID { get; set; }

    /// <summary>
    /// Blazor assigns parameters before this runs, and load exceptions are not caught here.
    /// </summary>
    protected override Task OnInitializedAsync() => ViewModel.Load(UserID);

    [Inject]
    private ViewModels.Security.User.UpdateViewModel ViewModel { get; set; } = null!;
}
