/*
 * Modal body for adding a virtualization to a product version. It takes a title and the product
 * and version IDs as parameters and has an injected CreateViewModel load its data for those IDs
 * once, on initialization.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionVirtualization;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionVirtualization
{
    public partial class Create : ComponentBase, IModalContent
    {
        [Parameter]
        public string Title { get; set; }

        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }

        [Inject]
        private CreateViewModel ViewModel { get; set; }

        protected override Task OnInitializedAsync()
            => ViewModel.Load(ProductID, ProductVersionID);
    }
}
