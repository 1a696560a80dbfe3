/*
 * Renders a table of items. Each item gets a clickable row that expands to show a child row.
 * Expansion state is stored on the item itself through ShowChildContent rather than in the
 * component. Rows can be striped by position, and a spacer row follows every item. The caller
 * supplies the header cells, a row template and a child template, each given the current item.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Collections.Generic;

namespace Callisto.AspNetCore.Components.Blazor;

public class Table<T> : ComponentBase where T : ITableViewModel
{
    [Parameter]
    public RenderFragment HeaderRow { get; set; }

    [Parameter]
    public RenderFragment<T> RowTemplate { get; set; }

    [Parameter]
    public RenderFragment<T> ChildTemplate { get; set; }

    [Parameter]
    public IEnumerable<T> Items { get; set; }

    [Parameter]
    public bool Striped { get; set; } = true;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "table");
        builder.AddAttribute(1, "class", "table table-borderless");

        builder.OpenElement(2, "thead");
        builder.OpenElement(3, "tr");
        // The empty leading header cell lines up with the chevron column that each body row adds.
        builder.AddMarkupContent(4, "<th></th>");
        builder.AddContent(5, HeaderRow);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(6, "tbody");

        // rowIndex counts items, not rendered rows, so child and spacer rows do not affect
        // striping. Items 0, 1 and 2 get even, odd and even.
        var rowIndex = 0;
        foreach (var item in Items)
        {
            var current = item;
            // With Striped false this is null, and the class below becomes just "interactive ".
            var stripeCssClass = Striped ? "striped striped-" + (rowIndex % 2 == 0 ? "even" : "odd") : null;

            builder.OpenElement(7, "tr");
            builder.AddAttribute(8, "class", "interactive " + stripeCssClass);
            // The click flips the flag on the item itself, so the expanded state travels with the
            // item object across re-renders.
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
            {
                current.ShowChildContent = !current.ShowChildContent;
            }));
            // Keying the row by the item lets the diff match rows to items by identity when the
            // sequence changes, instead of by position.
            builder.SetKey(current);

            // Sequence numbers repeat on every loop pass, and the diff tells rows apart by the key
            // set above.
            builder.OpenElement(10, "td");
            builder.AddAttribute(11, "width", "25");
            builder.AddAttribute(12, "class", "collapse-control-container");
            builder.OpenElement(13, "i");
            builder.AddAttribute(14, "class", "oi " + (current.ShowChildContent ? "oi-chevron-bottom" : "oi-chevron-right"));
            builder.CloseElement();
            builder.CloseElement();

            builder.AddContent(15, RowTemplate(current));
            builder.CloseElement();

            // ChildTemplate is invoked only for expanded items.
            if (current.ShowChildContent)
            {
                builder.OpenElement(16, "tr");
                builder.AddAttribute(17, "class", "child-content");
                builder.OpenElement(18, "td");
                // A very large colspan makes the cell span every column, whatever number of
                // columns the row template emits.
                builder.AddAttribute(19, "colspan", "9999");
                builder.AddContent(20, ChildTemplate(current));
                builder.CloseElement();
                builder.CloseElement();
            }

            rowIndex++;
            builder.AddMarkupContent(21, "<tr><td colspan=\"9999\" class=\"spacer\"></td></tr>");
        }

        builder.CloseElement();
        builder.CloseElement();
    }
}
