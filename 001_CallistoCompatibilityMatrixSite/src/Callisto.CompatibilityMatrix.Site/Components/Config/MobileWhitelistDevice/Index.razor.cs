/*
 * Lists mobile whitelist devices in a Table, filled by IndexViewModel.Load when the component
 * first initializes, with the spinner overlay following ViewModel.IsLoading. A plus link calls
 * ViewModel.Add, and each row shows the device name with a pencil link that awaits item.Edit and
 * then re-renders. The Table's ChildTemplate renders a Details component for each item, which
 * loads that device itself from the ID it is given.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileWhitelistDevice;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.MobileWhitelistDevice;

public class Index : ComponentBase
{
    [Inject]
    private IndexViewModel ViewModel { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Header>(0);
        builder.AddAttribute(1, "SizeCssClass", "medium");
        builder.AddAttribute(2, "Text", "Mobile WhitelistDevices");
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");

        builder.OpenComponent<SpinnerOverlay>(4);
        builder.AddAttribute(5, "IsVisible", ViewModel.IsLoading);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(7, "section");
            content.AddAttribute(8, "class", "control-container");
            content.OpenElement(9, "a");
            content.AddAttribute(10, "class", "float-right");
            content.AddAttribute(11, "title", "Add a new mobile whitelist device.");
            content.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Add));
            content.AddMarkupContent(13, "<i class=\"oi oi-plus\"></i>");
            content.CloseElement();
            content.CloseElement();
            content.AddMarkupContent(14, "\r\n\r\n    ");

            // Table is generic over the row type: Items supplies the rows, HeaderRow the header
            // cells, RowTemplate the cells for one item and ChildTemplate further content for one
            // item.
            content.OpenComponent<Table<IndexViewModel.Item>>(15);
            content.AddAttribute(16, "Items", ViewModel.Items);
            content.AddAttribute(17, "HeaderRow", (RenderFragment)(header =>
                header.AddMarkupContent(18, "<th>Name</th>\r\n            <th></th>")));
            content.AddAttribute(19, "RowTemplate", (RenderFragment<IndexViewModel.Item>)(item => row =>
            {
                row.OpenElement(20, "td");
                row.AddContent(21, item.Name);
                row.CloseElement();
                row.AddMarkupContent(22, "\r\n            ");
                row.OpenElement(23, "td");
                row.AddAttribute(24, "class", "control-container w-25");
                row.OpenElement(25, "a");
                row.AddAttribute(26, "class", "float-right");
                row.AddAttribute(27, "title", "Edit this mobile whitelist device.");
                // Edit is awaited before StateHasChanged, so the row is redrawn with whatever Edit
                // changed on the item.
                row.AddAttribute(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                {
                    await item.Edit();
                    StateHasChanged();
                }));
                // Stops the pencil click from bubbling, so click handlers on enclosing elements
                // inside the Table do not also fire.
                row.AddEventStopPropagationAttribute(29, "onclick", true);
                row.AddMarkupContent(30, "<i class=\"oi oi-pencil\"></i>");
                row.CloseElement();
                row.CloseElement();
            }));
            content.AddAttribute(31, "ChildTemplate", (RenderFragment<IndexViewModel.Item>)(item => child =>
            {
                child.OpenComponent<Details>(32);
                // Details takes a Guid ID and loads its own data from it when first initialized.
                child.AddAttribute(33, "ID", item.ID);
                child.CloseComponent();
            }));
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Awaiting Load lets Blazor render first with the spinner and again once Items is filled.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await ViewModel.Load();
    }
}
