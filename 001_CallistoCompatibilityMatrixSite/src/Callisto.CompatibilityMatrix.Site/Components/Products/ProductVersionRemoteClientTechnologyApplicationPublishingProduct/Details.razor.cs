/*
 * Blazor component that passes ProductID, ProductVersionID and its own integer entry ID to the
 * injected DetailsViewModel's Load when first initialized.
 */
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct;

public partial class Details : ComponentBase
{
    [Parameter]
    public int ProductID { get; set; }

    [Parameter]
    public int ProductVersionID { get; set; }

    [Parameter]
    public int ProductVersionRemoteClientTechnologyApplicationPublishingProductID { get; set; }

    [Inject]
    private DetailsViewModel ViewModel { get; set; } = default!;

    /// <summary>
    /// If Load does not finish synchronously, Blazor renders once with the model unloaded and again
    /// after the task completes.
    /// </summary>
    protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID, ProductVersionRemoteClientTechnologyApplicationPublishingProductID);
}
