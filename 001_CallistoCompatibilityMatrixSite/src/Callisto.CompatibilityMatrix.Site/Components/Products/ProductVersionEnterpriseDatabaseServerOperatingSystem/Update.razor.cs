/*
 * Code-behind for a Blazor component that edits one operating-system entry of a product version,
 * identified by three integer parameters.
 */
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem
{
    public partial class Update
    {
        [Parameter]
        public string Title { get; set; }
        [Parameter]
        public int ProductID { get; set; }
        [Parameter]
        public int ProductVersionID { get; set; }
        [Parameter]
        public int ProductVersionEnterpriseDatabaseServerOperatingSystemID { get; set; }

        [Inject]
        ViewModels.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem.UpdateViewModel ViewModel { get; set; }

        /// <summary>
        /// All three IDs are passed in order to the injected update view model, which loads the
        /// entry when the component initializes.
        /// </summary>
        protected override Task OnInitializedAsync() =>
            ViewModel.Load(ProductID, ProductVersionID, ProductVersionEnterpriseDatabaseServerOperatingSystemID);
    }
}
