/*
 * Code-behind for a Blazor component that asks its injected view model to load its data once, when
 * the component is first initialized.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.IntegratedProduct;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.IntegratedProduct;

public partial class Index : ComponentBase
{
    #region Properties

    [Inject]
    private IndexViewModel ViewModel { get; set; } = null!;

    #endregion

    #region Methods

    protected override async Task OnInitializedAsync()
    {
        // Awaited, so Blazor renders the component again after loading finishes.
        await ViewModel.Load();
    }

    #endregion
}
