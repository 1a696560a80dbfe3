/*
 * Modal content for updating a product version license, whose injected view model loads the record
 * identified by the three ID parameters.
 */
namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionLicense;

using Microsoft.AspNetCore.Components;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLicense;

#nullable disable

public partial class Update : ComponentBase, IModalContent
{
    [Inject] private UpdateViewModel ViewModel { get; set; }

    [Parameter] public string Title { get; set; }
    [Parameter] public int ProductID { get; set; }
    [Parameter] public int ProductVersionID { get; set; }
    [Parameter] public int ProductVersionLicenseID { get; set; }

    protected override Task OnInitializedAsync()
    {
        // Runs once, when the component first initializes, so parameters that change afterwards do
        // not trigger another load.
        return ViewModel.Load(ProductID, ProductVersionID, ProductVersionLicenseID);
    }
}
