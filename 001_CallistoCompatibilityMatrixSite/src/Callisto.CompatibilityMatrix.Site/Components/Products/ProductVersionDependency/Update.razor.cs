/*
 * Modal content that, when first initialized, loads one product version dependency into an
 * injected view model, selected by three ID parameters.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionDependency;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionDependency;
public partial class Update : IModalContent
{
    [Parameter]
    public string? Title { get; set; }

    [Parameter]
    public int ProductID { get; set; }

    [Parameter]
    public int ProductVersionID { get; set; }

    [Parameter]
    public int ProductVersionDependencyID { get; set; }

    protected override Task OnInitializedAsync()
    {
        // Parameters are assigned before this runs, so all three IDs are set; Blazor re-renders
        // once the returned load task completes.
        return ViewModel.Load(ProductID, ProductVersionID, 
            ProductVersionDependencyID);
    }

    /// <summary>
    /// Injected when the component is created, before initialization calls it.
    /// </summary>
    [Inject]
    private UpdateViewModel ViewModel { get; set; } = default!;
}
