/*
 * Loads one mobile browser entry of a product version into an injected DetailsViewModel; the
 * product and version are int IDs, and the browser is keyed by a Guid.
 */
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBrowser;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileBrowser
{
    public partial class Details : ComponentBase
    {
        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }

        [Parameter]
        public Guid MobileBrowserID { get; set; }

        [Inject]
        private DetailsViewModel ViewModel { get; set; }

        /// <summary>
        /// Runs once per instance; parameter changes afterwards do not reload.
        /// </summary>
        protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID, MobileBrowserID);
    }
}
