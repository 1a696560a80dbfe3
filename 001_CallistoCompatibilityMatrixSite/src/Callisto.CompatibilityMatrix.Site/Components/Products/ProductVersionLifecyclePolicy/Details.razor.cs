/*
 * Read-only view of one lifecycle policy: on initialization it passes the product, version and
 * policy IDs to the injected view model's Load, which supplies what the view shows.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLifecyclePolicy;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionLifecyclePolicy
{
    public partial class Details : ComponentBase
    {
        [Inject]
        private DetailsViewModel? ViewModel { get; set; }

        [Parameter]
        public int ProductID { get; set; }
        [Parameter]
        public int ProductVersionID { get; set; }
        [Parameter]
        public int ProductVersionLifecyclePolicyID { get; set; }

        protected override Task OnInitializedAsync()
        {
            // Returning the task lets Blazor await the load and re-render once it completes.
            return ViewModel.Load(ProductID, ProductVersionID, ProductVersionLifecyclePolicyID);
        }
    }
}
