/*
 * Loads one dependency entry of a product version by passing the product, version and dependency
 * IDs to an injected DetailsViewModel.
 */
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionDependency;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionDependency;

public partial class Details : ComponentBase
{
    [Parameter]
    public int ProductID { get; set; }

    [Parameter]
    public int ProductVersionID { get; set; }

    [Parameter]
    public int ProductVersionDependencyID { get; set; }

    [Inject]
    DetailsViewModel ViewModel { get; set; }

    /// <summary>
    /// Blazor runs this once per instance, so later parameter changes do not trigger a reload.
    /// </summary>
    protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID, ProductVersionDependencyID);
}
