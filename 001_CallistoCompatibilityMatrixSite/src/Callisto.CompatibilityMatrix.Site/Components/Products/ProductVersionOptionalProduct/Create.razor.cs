/*
 * Blazor component used as modal content that, when initialized, asks its injected view model to
 * load data for the product and product version passed in as parameters.
 */
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;
using System.Threading.Tasks;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionOptionalProduct;
using Callisto.CompatibilityMatrix.Site.ViewModels;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionOptionalProduct
{
    public partial class Create : ComponentBase, IModalContent
    {
        [Inject]
        CreateViewModel ViewModel { get; set; }

        [Parameter]
        public string Title { get; set; }

        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }

        protected override Task OnInitializedAsync()
        {
            // Blazor sets parameters before initialization, so both IDs are available here;
            // returning the load task lets the framework render again once loading finishes.
            return ViewModel.Load(ProductID, ProductVersionID);
        }
    }
}
