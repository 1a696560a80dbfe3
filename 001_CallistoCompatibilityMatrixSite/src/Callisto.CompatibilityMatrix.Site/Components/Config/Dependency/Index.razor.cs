/*
 * Lists dependency items in a Table under a medium header, with an add link above the table and an
 * edit link in each row. IndexViewModel.Load fills ViewModel.Items at initialization, and a
 * SpinnerOverlay follows ViewModel.IsLoading. For each item the ChildTemplate embeds a Details
 * component that loads that item again by its ID through its own view model.
 */
namespace Callisto.CompatibilityMatrix.Site.Components.Config.Dependency;

using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.Dependency;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

public class Index : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Header>(0);
        builder.AddAttribute(1, "SizeCssClass", "medium");
        builder.AddAttribute(2, "Text", "Prerequistes");
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.OpenComponent<SpinnerOverlay>(4);
        builder.AddAttribute(5, "IsVisible", ViewModel.IsLoading);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(overlay =>
        {
            overlay.OpenElement(7, "section");
            overlay.AddAttribute(8, "class", "control-container");
            overlay.OpenElement(9, "a");
            overlay.AddAttribute(10, "class", "float-right");
            overlay.AddAttribute(11, "title", "Add a new prerequisite.");
            // With this as receiver, Index re-renders once Add's task completes, so the table is
            // rebuilt from the current ViewModel.Items.
            overlay.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Add));
            overlay.AddMarkupContent(13, "<i class=\"oi oi-plus\"></i>");
            overlay.CloseElement();
            overlay.CloseElement();
            overlay.AddMarkupContent(14, "\r\n\r\n    ");
            overlay.OpenComponent<Table<IndexViewModel.Item>>(15);
            // The Items reference is read at each render; the table sees whatever collection
            // ViewModel.Items holds at that moment.
            overlay.AddAttribute(16, "Items", ViewModel.Items);
            overlay.AddAttribute(17, "HeaderRow", (RenderFragment)(header =>
            {
                header.AddMarkupContent(18, "<th>Description</th>\r\n            <th></th>");
            }));
            overlay.AddAttribute(19, "RowTemplate", (RenderFragment<IndexViewModel.Item>)(item => row =>
            {
                row.OpenElement(20, "td");
                row.AddContent(21, item.Description);
                row.CloseElement();
                row.AddMarkupContent(22, "\r\n            ");
                row.OpenElement(23, "td");
                row.AddAttribute(24, "class", "control-container w-25");
                row.OpenElement(25, "a");
                row.AddAttribute(26, "class", "float-right");
                row.AddAttribute(27, "title", "Edit this prerequisite.");
                // The handler awaits the item's own Edit and then asks for a render so the row
                // reflects any change; the receiver also triggers a render after the handler
                // returns.
                row.AddAttribute(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                {
                    await item.Edit();
                    StateHasChanged();
                }));
                // Stopping propagation keeps this click from also firing onclick handlers on
                // enclosing elements of the row.
                row.AddEventStopPropagationAttribute(29, "onclick", true);
                row.AddMarkupContent(30, "<i class=\"oi oi-pencil\"></i>");
                row.CloseElement();
                row.CloseElement();
            }));
            overlay.AddAttribute(31, "ChildTemplate", (RenderFragment<IndexViewModel.Item>)(item => child =>
            {
                child.OpenComponent<Details>(32);
                // Only the ID is passed; each Details instance runs its own Load, so every shown
                // child costs a separate fetch.
                child.AddAttribute(33, "ID", item.ID);
                child.CloseComponent();
            }));
            overlay.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// The Index shows its first render with whatever Items holds before Load completes, then
    /// re-renders when the awaited Load finishes.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await ViewModel.Load();
    }

    [Inject]
    private IndexViewModel ViewModel { get; set; } = default!;
}
