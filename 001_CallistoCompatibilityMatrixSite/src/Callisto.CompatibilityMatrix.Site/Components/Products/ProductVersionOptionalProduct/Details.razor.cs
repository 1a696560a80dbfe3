/*
 * Blazor component that gives the injected DetailsViewModel its product, version and entry IDs on
 * first initialization.
 */
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionOptionalProduct;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionOptionalProduct;

public partial class Details : ComponentBase
{
    [Parameter]
    public int ProductID { get; set; }

    [Parameter]
    public int ProductVersionID { get; set; }

    [Parameter]
    public int ProductVersionOptionalProductID { get; set; }

    [Inject]
    private DetailsViewModel ViewModel { get; set; } = default!;

    /// <summary>
    /// Unset parameters reach Load as 0, and later parameter changes on this instance do not call
    /// Load again.
    /// </summary>
    protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID, ProductVersionOptionalProductID);
}
