/*
 * Loads one mobile operating system entry of a product version into an injected DetailsViewModel;
 * the product and version are int IDs, and the operating system is keyed by a Guid.
 */
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileOperatingSystem;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileOperatingSystem
{
    public partial class Details : ComponentBase
    {
        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }

        [Parameter]
        public Guid MobileOperatingSystemID { get; set; }

        [Inject]
        private DetailsViewModel ViewModel { get; set; }

        /// <summary>
        /// Runs once per instance; parameter changes afterwards do not reload.
        /// </summary>
        protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID, MobileOperatingSystemID);
    }
}
