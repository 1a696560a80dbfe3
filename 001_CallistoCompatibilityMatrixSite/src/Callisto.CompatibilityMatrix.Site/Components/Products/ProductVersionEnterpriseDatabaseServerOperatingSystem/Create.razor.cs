/*
 * Modal body for adding an operating system to a product version. The hosting modal supplies
 * ProductID and ProductVersionID as parameters, and the injected view model loads its data for
 * that product version when the component initializes.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem;
using Microsoft.AspNetCore.Components;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem
{
    public partial class Create : IModalContent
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
        {
            return ViewModel.Load(ProductID, ProductVersionID);
        }
    }
}
