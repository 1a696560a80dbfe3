/*
 * Modal content that loads its injected upsert view model on initialization for the user named by
 * UserID.
 */
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Security.UserRole;

public partial class Upsert : IModalContent
{
    [Parameter]
    public string Title { get; set; } = null!;

    [Parameter]
    public int UserID { get; set; }

    /// <summary>
    /// UserID stays 0 if the parent never supplies it, and that value is still passed to Load.
    /// </summary>
    protected override Task OnInitializedAsync() => ViewModel.Load(UserID);

    [Inject]
    private ViewModels.Security.UserRole.UpsertViewModel ViewModel { get; set; } = null!;
}
