/*
 * Shows a read-only view of one operating system. It loads the injected DetailsViewModel for the
 * ID parameter at initialisation, then renders ID and Name in one column and Sort Order in a
 * second column of the same row, all inside a SpinnerOverlay driven by IsLoading. The Index
 * component creates one of these for each table item, passing the item's ID.
 */
using Callisto.AspNetCore.Components.Blazor;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.OperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.OperatingSystem
{
    public class Details : ComponentBase
    {
        [Parameter] public int ID { get; set; }

        /// <summary>
        /// Runs once per instance, so a later change to ID on the same instance does not reload the
        /// data.
        /// </summary>
        protected override Task OnInitializedAsync() => ViewModel.Load(ID);

        [Inject] private DetailsViewModel ViewModel { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SpinnerOverlay>(0);
            builder.AddAttribute(1, "IsVisible", ViewModel.IsLoading);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenElement(3, "div");
                content.AddAttribute(4, "class", "row");

                // The first column holds ID and Name, and the second holds Sort Order; every Open
                // call is matched by a Close call so the second column sits beside the first, not
                // inside it.
                content.OpenElement(5, "div");
                content.AddAttribute(6, "class", "col");
                content.OpenElement(7, "dl");
                content.AddMarkupContent(8, "<dt>ID</dt>");
                content.OpenElement(9, "dd");
                content.AddContent(10, ViewModel.ID);
                content.CloseElement();
                content.AddMarkupContent(11, "<dt>Name</dt>");
                content.OpenElement(12, "dd");
                content.AddContent(13, ViewModel.Name);
                content.CloseElement();
                content.CloseElement();
                content.CloseElement();

                // These closes must stay balanced with the opens above; if one is missing, later
                // frames nest into the wrong element.
                content.OpenElement(14, "div");
                content.AddAttribute(15, "class", "col");
                content.OpenElement(16, "dl");
                content.AddMarkupContent(17, "<dt>Sort Order</dt>");
                content.OpenElement(18, "dd");
                content.AddContent(19, ViewModel.SortOrder);
                content.CloseElement();
                content.CloseElement();
                content.CloseElement();

                content.CloseElement();
            }));
            builder.CloseComponent();
        }
    }
}
