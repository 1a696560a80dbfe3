/*
 * Wraps child content in a container and, while IsVisible is true, adds an overlay holding a
 * Spinner above it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.AspNetCore.Components.Blazor;

public class SpinnerOverlay : ComponentBase
{
    [Parameter]
    public bool IsVisible { get; set; }

    [Parameter]
    public RenderFragment ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "spinner-overlay-container");
        builder.AddContent(2, ChildContent);

        // The overlay follows the child content inside the same container. Hiding it removes the
        // overlay only, so the child content stays rendered.
        if (IsVisible)
        {
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "spinner-overlay");
            builder.OpenComponent<Spinner>(5);
            builder.CloseComponent();
            builder.CloseElement();
        }

        builder.CloseElement();
    }
}
