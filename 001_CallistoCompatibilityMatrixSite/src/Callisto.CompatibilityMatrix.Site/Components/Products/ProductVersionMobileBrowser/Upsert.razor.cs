/*
 * Provides the modal content for adding or editing a single mobile browser on a product version.
 * It receives its IDs as modal parameters from the list component and hands them to the injected
 * UpsertViewModel when the component initializes.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBrowser;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileBrowser
{
    public partial class Upsert : IModalContent
    {
        [Parameter]
        public string Title { get; set; }

        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }

        /// <summary>
        /// Create leaves this null, and editing passes an existing ID.
        /// </summary>
        [Parameter]
        public Guid? MobileBrowserID { get; set; }

        [Inject]
        private UpsertViewModel ViewModel { get; set; }

        protected override Task OnInitializedAsync()
        {
            return ViewModel.Load(ProductID, ProductVersionID, MobileBrowserID);
        }
    }
}
