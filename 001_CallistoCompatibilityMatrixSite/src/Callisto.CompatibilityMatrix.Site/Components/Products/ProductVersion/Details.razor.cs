/*
 * Shows a single product version. The view model is loaded for the product and version IDs when
 * the component initialises. A basic details section always renders inside a spinner overlay. A
 * second section is chosen by the product's type name. All child sections receive the same view
 * model instance, so they share the loaded state.
 */
using System;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion
{
    public class Details : ComponentBase
    {
        [Parameter] public int ProductID { get; set; }
        [Parameter] public int ProductVersionID { get; set; }
        [Inject] DetailsViewModel ViewModel { get; set; }


        /// <summary>
        /// Runs only once per instance, and it is not rerun when the ID parameters change.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await ViewModel.Load(this.ProductID, this.ProductVersionID);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SpinnerOverlay>(0);
            builder.AddAttribute(1, "IsVisible", ViewModel.IsLoading);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.OpenComponent<BasicDetails>(3);
                contentBuilder.AddAttribute(4, "ProductID", this.ProductID);
                contentBuilder.AddAttribute(5, "ProductVersionID", this.ProductVersionID);
                contentBuilder.AddAttribute(6, "ViewModel", ViewModel);
                contentBuilder.CloseComponent();

                // While Product is null only the basic section renders. The type-specific section
                // appears on a later render, once Product is set.
                if (ViewModel.Product != null)
                {
                    // This is an exact, case-sensitive comparison, so "mobile" or any other name
                    // falls through to GenericDetails.
                    if (ViewModel.Product.ProductTypeName == "Mobile")
                    {
                        contentBuilder.OpenComponent<MobileDetails>(7);
                        contentBuilder.AddAttribute(8, "ProductID", this.ProductID);
                        contentBuilder.AddAttribute(9, "ProductVersionID", this.ProductVersionID);
                        contentBuilder.AddAttribute(10, "ViewModel", ViewModel);
                        contentBuilder.CloseComponent();
                    }
                    else
                    {
                        // It gets a different sequence number from MobileDetails, so when the
                        // branch changes the diff replaces the component instead of reusing it.
                        contentBuilder.OpenComponent<GenericDetails>(11);
                        contentBuilder.AddAttribute(12, "ProductID", this.ProductID);
                        contentBuilder.AddAttribute(13, "ProductVersionID", this.ProductVersionID);
                        contentBuilder.AddAttribute(14, "ViewModel", ViewModel);
                        contentBuilder.CloseComponent();
                    }
                }
            }));
            builder.CloseComponent();
        }
    }
}
