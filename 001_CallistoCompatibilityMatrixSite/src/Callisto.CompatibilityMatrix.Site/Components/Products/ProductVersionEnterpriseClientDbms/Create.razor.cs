/*
 * Modal body for adding an enterprise client DBMS to a product version: it takes the product and
 * version IDs as parameters and passes them to the injected view model when the component
 * initializes.
 */
#nullable disable
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseClientDbms;
using Microsoft.AspNetCore.Components;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseClientDbms
{
    public partial class Create : IModalContent
    {

        [Inject]
        private CreateViewModel ViewModel { get; set; }



        [Parameter]
        public string Title { get; set; }



        [Parameter]
        public int ProductID { get; set; }



        [Parameter]
        public int ProductVersionID { get; set; }



        protected override Task OnInitializedAsync()
        {

            // Blazor awaits this task and renders again after it completes, so the view model's
            // loaded data appears then.
            return ViewModel.Load(ProductID, ProductVersionID);

        }

    }
}
