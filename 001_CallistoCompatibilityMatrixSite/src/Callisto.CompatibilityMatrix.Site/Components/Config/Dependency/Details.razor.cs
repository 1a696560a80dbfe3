/*
 * Shows a read-only definition list with the ID and Description of one dependency. The data is
 * loaded by an injected DetailsViewModel for the ID parameter, under a SpinnerOverlay bound to
 * ViewModel.IsLoading.
 */
namespace Callisto.CompatibilityMatrix.Site.Components.Config.Dependency;

using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.Dependency;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

public class Details : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SpinnerOverlay>(0);
        builder.AddAttribute(1, "IsVisible", ViewModel.IsLoading);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(overlay =>
        {
            overlay.OpenElement(3, "div");
            overlay.AddAttribute(4, "class", "row");
            overlay.OpenElement(5, "div");
            overlay.AddAttribute(6, "class", "col");
            overlay.OpenElement(7, "dl");
            overlay.AddMarkupContent(8, "<dt>ID</dt>\r\n                ");
            overlay.OpenElement(9, "dd");
            overlay.AddContent(10, ViewModel.ID);
            overlay.CloseElement();
            overlay.AddMarkupContent(11, "\r\n                ");
            overlay.AddMarkupContent(12, "<dt>Name</dt>\r\n                ");
            overlay.OpenElement(13, "dd");
            // The value under the second term is ViewModel.Description.
            overlay.AddContent(14, ViewModel.Description);
            overlay.CloseElement();
            overlay.CloseElement();
            overlay.CloseElement();
            overlay.CloseElement();
        }));
        builder.CloseComponent();
    }

    [Parameter]
    public int ID { get; set; }

    /// <summary>
    /// Loading happens only in OnInitializedAsync, so this instance shows the record for the ID it
    /// first received; setting a different ID later does not fetch again.
    /// </summary>
    protected override Task OnInitializedAsync() => ViewModel.Load(ID);

    [Inject]
    private DetailsViewModel ViewModel { get; set; } = default!;
}
