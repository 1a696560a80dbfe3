/*
 * Code-behind for a Blazor component that, on initialization, asks its injected create view model
 * to load data for the product and version passed in as parameters.
 */
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseDatabaseServerDbms
{
    public partial class Create
    {
        [Parameter]
        public string Title { get; set; }
        [Parameter]
        public int ProductID { get; set; }
        [Parameter]
        public int ProductVersionID { get; set; }

        /// <summary>
        /// Supplied by dependency injection, not by the parent component.
        /// </summary>
        [Inject]
        ViewModels.Products.ProductVersionEnterpriseDatabaseServerDbms.CreateViewModel ViewModel { get; set; }

        protected override Task OnInitializedAsync() =>
            ViewModel.Load(ProductID, ProductVersionID);
    }
}
