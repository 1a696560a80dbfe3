/*
 * Renders a collapsible panel. Clicking the header toggles a private IsExpanded flag. The chevron
 * icon and the presence of the content block both follow that flag. The flag lives on the
 * component instance, so every panel starts collapsed and keeps its state only while the component
 * lives.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.AspNetCore.Components.Blazor;

public class Panel : ComponentBase
{
    [Parameter]
    public RenderFragment PanelHeader { get; set; }

    [Parameter]
    public RenderFragment PanelContent { get; set; }

    private bool IsExpanded { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "panel");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "panel-header");
        // An EventCallback created with this component as receiver re-renders the component after
        // the handler runs. That is why toggling the flag alone updates the chevron and the
        // content.
        builder.AddAttribute(4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
        {
            IsExpanded = !IsExpanded;
        }));

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "panel-header-collapse");
        builder.OpenElement(7, "i");
        builder.AddAttribute(8, "class", IsExpanded ? "oi oi-chevron-bottom" : "oi oi-chevron-right");
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "panel-header-content");
        builder.AddContent(11, PanelHeader);
        builder.CloseElement();

        builder.CloseElement();

        // When collapsed, PanelContent is not rendered at all; it is not merely hidden. Its
        // components are therefore removed and rebuilt on each toggle.
        if (IsExpanded)
        {
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "panel-content");
            builder.AddContent(14, PanelContent);
            builder.CloseElement();
        }

        builder.CloseElement();
    }
}
