/*
 * Renders the mobile requirement list page: a header, an add link, and a table of the injected
 * IndexViewModel's Items. Each row shows the item's Name and an edit link. Each row's child
 * template is a Details component given that item's ID, so every Details instance loads its own
 * data. Initialization awaits the view model's Load, and the page reads Items and IsLoading on
 * every render.
 */
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.MobileRequirement;

public class Index : ComponentBase
{
    #region Methods (2)

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Header>(0);
        builder.AddAttribute(1, "SizeCssClass", (object)"medium");
        builder.AddAttribute(2, "Text", (object)"Mobile Requirements");
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.OpenComponent<SpinnerOverlay>(4);
        builder.AddAttribute(5, "IsVisible", ViewModel.IsLoading);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(contentBuilder =>
        {
            contentBuilder.OpenElement(7, "section");
            contentBuilder.AddAttribute(8, "class", "control-container");
            contentBuilder.OpenElement(9, "a");
            contentBuilder.AddAttribute(10, "class", "float-right");
            contentBuilder.AddAttribute(11, "title", "Add a new mobile requirement.");
            // Add is on the view model; this component re-renders after it completes because this
            // is the callback receiver.
            contentBuilder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Add));
            contentBuilder.AddMarkupContent(13, "<i class=\"oi oi-plus\"></i>");
            contentBuilder.CloseElement();
            contentBuilder.CloseElement();
            contentBuilder.AddMarkupContent(14, "\r\n\r\n    ");
            // The table is typed by the view model's Item type, and the Items, HeaderRow,
            // RowTemplate and ChildTemplate parameters must agree with it.
            contentBuilder.OpenComponent<Table<ViewModels.Config.MobileRequirement.IndexViewModel.Item>>(15);
            contentBuilder.AddAttribute(16, "Items", (object)ViewModel.Items);
            contentBuilder.AddAttribute(17, "HeaderRow", (RenderFragment)(headerBuilder =>
            {
                // The second, empty header cell lines up with the edit-link column in each row.
                headerBuilder.AddMarkupContent(18, "<th>Name</th>\r\n            <th></th>");
            }));
            // Called once per item; item is that row's element from Items.
            contentBuilder.AddAttribute(19, "RowTemplate", (RenderFragment<ViewModels.Config.MobileRequirement.IndexViewModel.Item>)(item => rowBuilder =>
            {
                rowBuilder.OpenElement(20, "td");
                rowBuilder.AddContent(21, item.Name);
                rowBuilder.CloseElement();
                rowBuilder.AddMarkupContent(22, "\r\n            ");
                rowBuilder.OpenElement(23, "td");
                rowBuilder.AddAttribute(24, "class", "control-container w-25");
                rowBuilder.OpenElement(25, "a");
                rowBuilder.AddAttribute(26, "class", "float-right");
                rowBuilder.AddAttribute(27, "title", "Edit this mobile requirement.");
                // Awaits the item's Edit before re-rendering, so changes Edit makes to the item or
                // list show up afterwards.
                rowBuilder.AddAttribute(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () =>
                {
                    await item.Edit();
                    // Requests a render of this page. The callback receiver also triggers one when
                    // the handler finishes.
                    StateHasChanged();
                }));
                // Stops the edit click from bubbling, so onclick handlers on enclosing elements do
                // not also run.
                rowBuilder.AddEventStopPropagationAttribute(29, "onclick", true);
                rowBuilder.AddMarkupContent(30, "<i class=\"oi oi-pencil\"></i>");
                rowBuilder.CloseElement();
                rowBuilder.CloseElement();
            }));
            // Each Details instance loads data itself from the ID it receives.
            contentBuilder.AddAttribute(31, "ChildTemplate", (RenderFragment<ViewModels.Config.MobileRequirement.IndexViewModel.Item>)(item => childBuilder =>
            {
                childBuilder.OpenComponent<Details>(32);
                // Passes the item's ID, which Details hands to its view model's Load.
                childBuilder.AddAttribute(33, "ID", (object)item.ID);
                childBuilder.CloseComponent();
            }));
            contentBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Load is awaited, so IsLoading and Items set during it are visible to the render that follows
    /// completion.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await ViewModel.Load();
    }

    #endregion Methods

    #region Injected Services (1)

    [Inject]
    private ViewModels.Config.MobileRequirement.IndexViewModel ViewModel { get; set; }

    #endregion Injected Services
}
