/*
 * Lists operating systems in a table, with an add link above it and an edit link in each row, all
 * inside a SpinnerOverlay driven by IndexViewModel.IsLoading. The injected IndexViewModel loads
 * its Items once at initialisation. Each Item carries its own Edit action and ID. The table's
 * ChildTemplate renders a Details component from that ID, and that component loads its own data.
 */
using Callisto.AspNetCore.Components.Blazor;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.OperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.OperatingSystem
{
    public class Index : ComponentBase
    {
        protected override async Task OnInitializedAsync() => await ViewModel.Load();

        [Inject] private IndexViewModel ViewModel { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Header>(0);
            builder.AddAttribute(1, "SizeCssClass", "medium");
            builder.AddAttribute(2, "Text", "Operating Systems");
            builder.CloseComponent();

            builder.OpenComponent<SpinnerOverlay>(3);
            builder.AddAttribute(4, "IsVisible", ViewModel.IsLoading);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenElement(6, "section");
                content.AddAttribute(7, "class", "control-container");
                content.OpenElement(8, "a");
                content.AddAttribute(9, "class", "float-right");
                content.AddAttribute(10, "title", "Add a new operating system.");
                content.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Add));
                content.AddMarkupContent(12, "<i class=\"oi oi-plus\"></i>");
                content.CloseElement();
                content.CloseElement();

                // Table receives three fragments: HeaderRow, RowTemplate and ChildTemplate; the
                // two header cells line up with the two td cells that RowTemplate emits for each
                // item.
                content.OpenComponent<Table<IndexViewModel.Item>>(13);
                content.AddAttribute(14, "Items", (IEnumerable<IndexViewModel.Item>)ViewModel.Items);
                content.AddAttribute(15, "HeaderRow", (RenderFragment)(header =>
                {
                    header.AddMarkupContent(16, "<th>Name</th><th></th>");
                }));
                content.AddAttribute(17, "RowTemplate", (RenderFragment<IndexViewModel.Item>)(item => row =>
                {
                    row.OpenElement(18, "td");
                    row.AddContent(19, item.Name);
                    row.CloseElement();

                    row.OpenElement(20, "td");
                    row.AddAttribute(21, "class", "control-container w-25");
                    row.OpenElement(22, "a");
                    row.AddAttribute(23, "class", "float-right");
                    row.AddAttribute(24, "title", "Edit this operating system.");
                    // When item.Edit completes, StateHasChanged re-renders the list so that the
                    // table picks up any change made through the edit.
                    row.AddAttribute(25, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                    {
                        await item.Edit();
                        StateHasChanged();
                    }));
                    // Stops the click from bubbling to the enclosing elements, so handlers on the
                    // surrounding row rendered by Table do not also fire when the pencil is
                    // clicked.
                    row.AddEventStopPropagationAttribute(26, "onclick", true);
                    row.AddMarkupContent(27, "<i class=\"oi oi-pencil\"></i>");
                    row.CloseElement();
                    row.CloseElement();
                }));
                content.AddAttribute(28, "ChildTemplate", (RenderFragment<IndexViewModel.Item>)(item => child =>
                {
                    child.OpenComponent<Details>(29);
                    // Only the ID is passed; Details loads its own view model from it instead of
                    // reusing the Item's data.
                    child.AddAttribute(30, "ID", item.ID);
                    child.CloseComponent();
                }));
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
