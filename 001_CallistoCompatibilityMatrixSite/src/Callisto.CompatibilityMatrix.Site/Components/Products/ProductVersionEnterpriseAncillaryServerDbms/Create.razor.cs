/*
 * Blazor modal body that, on first initialization, has its injected create view model load data
 * for the given product and product version.
 */
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseAncillaryServerDbms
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
        private ViewModels.Products.ProductVersionEnterpriseAncillaryServerDbms.CreateViewModel ViewModel { get; set; }

        /// <summary>
        /// Runs once per component instance, so later changes to these parameters do not reload the
        /// view model.
        /// </summary>
        protected override async Task OnInitializedAsync() => await ViewModel.Load(ProductID, ProductVersionID);
    }
}
