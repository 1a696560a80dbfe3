/*
 * Code-behind for a Blazor component that can serve as modal content. On initialization it passes
 * its ID parameter to the injected view model's Load.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.IntegratedProduct;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.IntegratedProduct;

public partial class Update : ComponentBase, IModalContent
{
    #region Properties

    [Inject]
    private UpdateViewModel ViewModel { get; set; } = null!;

    [Parameter]
    public string Title { get; set; } = null!;

    /// <summary>
    /// Read only during initialization, so a later change to ID does not reload the view model.
    /// </summary>
    [Parameter]
    public int ID { get; set; }

    #endregion

    #region Methods

    protected override async Task OnInitializedAsync()
    {
        await ViewModel.Load(this.ID);
    }

    #endregion
}
