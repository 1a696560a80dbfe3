/*
 * Provides modal content for editing one remote client technology DBMS entry of a product version.
 * The three ID parameters identify the record, and initialization passes them to an injected
 * UpdateViewModel.
 */
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRemoteClientTechnologyDbms
{
    public partial class Update : IModalContent
    {
        [Parameter] public string? Title { get; set; }
        [Parameter] public int ProductID { get; set; }
        [Parameter] public int ProductVersionID { get; set; }
        [Parameter] public int ProductVersionRemoteClientTechnologyDbmsID { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // The view model loads only once, on initialization, and does not reload if the
            // parameters change afterwards.
            await ViewModel.Load(
                ProductID,
                ProductVersionID,
                ProductVersionRemoteClientTechnologyDbmsID);
        }

        [Inject]
        private ViewModels.Products.ProductVersionRemoteClientTechnologyDbms.UpdateViewModel ViewModel { get; set; } = null!;
    }
}
