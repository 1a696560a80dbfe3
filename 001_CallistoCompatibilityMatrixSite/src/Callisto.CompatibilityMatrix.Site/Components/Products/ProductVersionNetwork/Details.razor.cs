/*
 * Blazor component that forwards three integer parameters to the injected DetailsViewModel's Load
 * once, on initialization.
 */
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionNetwork;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionNetwork;

public partial class Details : ComponentBase
{
    [Parameter]
    public int ProductID { get; set; }

    [Parameter]
    public int ProductVersionID { get; set; }

    [Parameter]
    public int ProductVersionNetworkID { get; set; }

    /// <summary>
    /// Blazor's injection fills this before OnInitializedAsync runs; default! only silences the
    /// nullable warning.
    /// </summary>
    [Inject]
    private DetailsViewModel ViewModel { get; set; } = default!;

    protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID, ProductVersionNetworkID);
}
