/*
 * Renders a page header: the text with an optional help icon beside it, followed by a bottom
 * border. Three string parameters feed it: a size class, the text and the help text. The help text
 * goes to a nested Help component.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Callisto.AspNetCore.Components.Blazor;

public class Header : ComponentBase
{
    [Parameter]
    public string SizeCssClass { get; set; }

    [Parameter]
    public string Text { get; set; }

    [Parameter]
    public string HelpText { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "header");

        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "content");

        builder.OpenElement(3, "div");
        // A null SizeCssClass leaves only "text " here, so the size class is optional.
        builder.AddAttribute(4, "class", "text " + SizeCssClass);
        builder.AddContent(5, Text);
        builder.AddMarkupContent(6, " ");
        // Help renders nothing when HelpText is blank, so the header then shows only the text and
        // a trailing space.
        builder.OpenComponent<Help>(7);
        builder.AddAttribute(8, nameof(Help.Text), HelpText);
        builder.CloseComponent();
        builder.CloseElement();

        builder.AddMarkupContent(9, "<div class=\"bottom-border\"></div>");

        builder.CloseElement();
        builder.CloseElement();
    }
}
