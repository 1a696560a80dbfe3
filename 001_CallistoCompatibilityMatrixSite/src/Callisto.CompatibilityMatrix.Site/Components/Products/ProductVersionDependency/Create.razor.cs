/*
 * Modal body for adding a prerequisite to one product version; on initialization it passes the
 * product and version IDs to the injected view model's Load.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionDependency;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionDependency;

public partial class Create : IModalContent {
    [Parameter] public string Title { get; set; }
    [Parameter] public int ProductID { get; set; }
    [Parameter] public int ProductVersionID { get; set; }

    /// <summary>
    /// Blazor sets parameters before this runs, so Load receives the IDs from the opener's
    /// parameter dictionary.
    /// </summary>
    protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID);

    [Inject] CreateViewModel ViewModel { get; set; } = default!;
}
