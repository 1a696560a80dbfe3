/*
 * Shows the name of one mobile whitelist device, chosen by the ID parameter, inside a spinner
 * overlay. OnInitializedAsync passes ID to DetailsViewModel.Load, and each render reads
 * ViewModel.Name and ViewModel.IsLoading from the view model.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileWhitelistDevice;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.MobileWhitelistDevice;

public class Details : ComponentBase
{
	/// <summary>
	/// Read by Load only once, at initialization; a later change of this parameter updates the
	/// data-id attribute on re-render but does not load another device.
	/// </summary>
	[Parameter]
	public Guid ID { get; set; }

	[Inject]
	private DetailsViewModel ViewModel { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SpinnerOverlay>(0);
        builder.AddAttribute(1, "IsVisible", ViewModel.IsLoading);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(3, "div");
            content.AddAttribute(4, "class", "row");
            // Carries the device ID into the markup as data-id on the row element.
            content.AddAttribute(5, "data-id", ID);
            content.OpenElement(6, "div");
            content.AddAttribute(7, "class", "col");
            content.OpenElement(8, "dl");
            content.AddMarkupContent(9, "<dt>Name</dt>\r\n                ");
            content.OpenElement(10, "dd");
            content.AddContent(11, ViewModel.Name);
            content.CloseElement();
            content.CloseElement();
            content.CloseElement();
            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    protected override Task OnInitializedAsync()
    {
        return ViewModel.Load(ID);
    }
}
