/*
 * Loads one mobile requirement entry of a product version into an injected DetailsViewModel; the
 * product and version are int IDs, and the requirement is keyed by a Guid.
 */
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileRequirement;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileRequirement
{
    public partial class Details : ComponentBase
    {
        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }

        [Parameter]
        public Guid MobileRequirementID { get; set; }

        [Inject]
        private DetailsViewModel ViewModel { get; set; }

        /// <summary>
        /// Runs once per instance; parameter changes afterwards do not reload.
        /// </summary>
        protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID, MobileRequirementID);
    }
}
