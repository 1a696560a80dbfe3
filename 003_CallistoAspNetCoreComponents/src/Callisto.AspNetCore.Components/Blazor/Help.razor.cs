/*
 * Renders a small question-mark icon whose title attribute shows Text as a hover tooltip.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.AspNetCore.Components.Blazor;

public class Help : ComponentBase
{
    [Parameter]
    public string Text { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Null, empty or whitespace-only text produces no markup at all.
        if (string.IsNullOrWhiteSpace(Text))
            return;

        builder.OpenElement(0, "sup");
        builder.AddAttribute(1, "class", "mr-1");
        builder.OpenElement(2, "i");
        builder.AddAttribute(3, "class", "oi oi-question-mark interactive");
        builder.AddAttribute(4, "title", Text);
        builder.CloseElement();
        builder.CloseElement();
    }
}
