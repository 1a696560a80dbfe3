/*
 * Modal content for adding an entry under one product version; the modal supplies Title and both
 * IDs, and initialization passes the IDs to the injected view model.
 */
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyOperatingSystem;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRemoteClientTechnologyOperatingSystem;
public partial class Create : IModalContent
{
    [Parameter]
    public string Title { get; set; } = default!;

    [Parameter]
    public int ProductID { get; set; }

    [Parameter]
    public int ProductVersionID { get; set; }

    protected override Task OnInitializedAsync()
    {
        // Returning the load task lets Blazor re-render once it completes.
        return ViewModel.Load(ProductID, ProductVersionID);
    }

    [Inject]
    private CreateViewModel ViewModel { get; set; } = default!;
}
