/*
 * Modal body for adding a lifecycle policy to one product version; on initialization it passes the
 * product and version IDs it was given to the injected view model's Load.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLifecyclePolicy;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionLifecyclePolicy
{
    public partial class Create : ComponentBase, IModalContent
    {
        [Inject]
        private CreateViewModel? ViewModel { get; set; }

        [Parameter]
        public string Title { get; set; }
        [Parameter]
        public int ProductID { get; set; }
        [Parameter]
        public int ProductVersionID { get; set; }

        protected override Task OnInitializedAsync()
        {
            // Parameters are already set when OnInitializedAsync runs, so both IDs are available
            // here.
            return ViewModel.Load(ProductID, ProductVersionID);
        }
    }
}
