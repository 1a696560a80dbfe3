/*
 * Loads the injected update view model for one product version virtualization record, identified
 * by the three ID parameters the parent supplies, when the component first initializes.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionVirtualization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Configuration;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionVirtualization
{
    public partial class Update : ComponentBase, IModalContent
    {
        [Parameter]
        public string Title { get; set; }

        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }

        [Parameter]
        public int ProductVersionVirtualizationID { get; set; }

        [Inject]
        private UpdateViewModel ViewModel { get; set; }

        /// <summary>
        /// Parameters are already assigned when this runs; returning Load's task lets Blazor render
        /// once, then rerender after loading finishes.
        /// </summary>
        protected override Task OnInitializedAsync()
            => ViewModel.Load(ProductID, ProductVersionID, ProductVersionVirtualizationID);
    }
}
