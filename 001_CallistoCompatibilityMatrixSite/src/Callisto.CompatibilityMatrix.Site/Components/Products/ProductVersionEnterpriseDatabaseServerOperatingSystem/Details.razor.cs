/*
 * Loads one enterprise database server operating system entry of a product version by passing the
 * product, version and entry IDs to an injected DetailsViewModel.
 */
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem;

public partial class Details : ComponentBase
{
    [Parameter]
    public int ProductID { get; set; }

    [Parameter]
    public int ProductVersionID { get; set; }

    [Parameter]
    public int ProductVersionEnterpriseDatabaseServerOperatingSystemID { get; set; }

    [Inject]
    DetailsViewModel ViewModel { get; set; }

    /// <summary>
    /// Blazor runs this once per instance, so later parameter changes do not reload the view model.
    /// </summary>
    protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID, ProductVersionEnterpriseDatabaseServerOperatingSystemID);
}
