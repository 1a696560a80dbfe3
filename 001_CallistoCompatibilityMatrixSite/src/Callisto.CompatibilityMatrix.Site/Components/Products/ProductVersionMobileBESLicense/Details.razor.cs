/*
 * Loads one mobile BES license entry of a product version into an injected DetailsViewModel;
 * unlike the int-keyed entries, the license is keyed by a Guid.
 */
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBESLicense;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileBESLicense
{
    public partial class Details : ComponentBase
    {
        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }

        [Parameter]
        public Guid MobileBESLicenseID { get; set; }

        [Inject]
        private DetailsViewModel ViewModel { get; set; }

        /// <summary>
        /// Runs once per instance; parameter changes afterwards do not reload.
        /// </summary>
        protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID, MobileBESLicenseID);
    }
}
