/*
 * Lists product summaries in a table under a "Products" header, with a spinner overlay shown while
 * the injected view model is loading. OnInitializedAsync awaits ViewModel.Load, which fills
 * ViewModel.Summaries, the table's items. Each row offers delete and edit links, plus a link to
 * the product's tool group page when the row is a tool group. Each row's child content is a
 * Product.Details component given that row's ProductID, so each nested component loads its own
 * data.
 */
using System;
using System.Threading.Tasks;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.Product;

public class Index : ComponentBase
{
    /// <inheritdoc/>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder)
    {
        // The header is placed outside the overlay, so the page title stays in view while loading.
        builder.OpenComponent<global::Callisto.AspNetCore.Components.Blazor.Header>(0);
        builder.AddAttribute(1, nameof(global::Callisto.AspNetCore.Components.Blazor.Header.SizeCssClass), (System.String)("large"));
        builder.AddAttribute(2, nameof(global::Callisto.AspNetCore.Components.Blazor.Header.Text), (System.String)("Products"));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.OpenComponent<global::Callisto.AspNetCore.Components.Blazor.SpinnerOverlay>(4);
        // Only the add link and the table are wrapped, so the spinner covers just the list area.
        builder.AddAttribute(5, nameof(global::Callisto.AspNetCore.Components.Blazor.SpinnerOverlay.IsVisible), (bool)(ViewModel.IsLoading));
        builder.AddAttribute(6, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenElement(7, "section");
            __builder2.AddAttribute(8, "class", "control-container");

            __builder2.OpenElement(9, "a");
            __builder2.AddAttribute(10, "class", "float-right");
            __builder2.AddAttribute(11, "title", "Add a new product.");
            // Passing ViewModel.Add with this component as receiver re-renders the page after the
            // add handler completes.
            __builder2.AddAttribute(12, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, ViewModel.Add));
            __builder2.AddMarkupContent(13, "<i class=\"oi oi-plus\"></i>");
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.AddMarkupContent(14, "\r\n\r\n    ");
            // The table's items come from ViewModel.Summaries and are read again on every render.
            __builder2.OpenComponent<global::Callisto.AspNetCore.Components.Blazor.Table<Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product.SummaryViewModel>>(15);
            __builder2.AddAttribute(16, nameof(global::Callisto.AspNetCore.Components.Blazor.Table<Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product.SummaryViewModel>.Items), (global::System.Collections.Generic.IEnumerable<Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product.SummaryViewModel>)(ViewModel.Summaries));
            __builder2.AddAttribute(17, nameof(global::Callisto.AspNetCore.Components.Blazor.Table<Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product.SummaryViewModel>.HeaderRow), (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
            __builder3.AddMarkupContent(18, "<th>Name</th>\r\n            <th></th>");
            }
            ));
            __builder2.AddAttribute(19, nameof(global::Callisto.AspNetCore.Components.Blazor.Table<Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product.SummaryViewModel>.RowTemplate), (Microsoft.AspNetCore.Components.RenderFragment<Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product.SummaryViewModel>)((item) => {
            return new Microsoft.AspNetCore.Components.RenderFragment(__builder3 => {
                __builder3.OpenElement(20, "td");
                __builder3.AddContent(21, item.Name);
                __builder3.CloseElement();
                __builder3.AddMarkupContent(22, "\r\n            ");
                __builder3.OpenElement(23, "td");
                // "w-25" keeps the links column narrow beside the name column.
                __builder3.AddAttribute(24, "class", "control-container w-25");
                __builder3.OpenElement(25, "a");
                __builder3.AddAttribute(26, "class", "float-right");
                __builder3.AddAttribute(27, "title", "Delete this product.");
                // Stopping propagation keeps the click from bubbling out of the link to enclosing
                // elements.
                __builder3.AddAttribute(28, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => await ViewModel.Delete(item)));
                __builder3.AddEventStopPropagationAttribute(29, "onclick", true);
                __builder3.AddMarkupContent(30, "<i class=\"oi oi-x\"></i>");
                __builder3.CloseElement();
                __builder3.AddMarkupContent(31, "\r\n                ");
                __builder3.OpenElement(32, "a");
                __builder3.AddAttribute(33, "class", "float-right");
                __builder3.AddAttribute(34, "title", "Edit this product.");
                // After the row's Edit completes, the page only re-renders; the summaries are not
                // reloaded here, so the row shows whatever Edit left in the item.
                __builder3.AddAttribute(35, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new Func<Task>(async () => { await item.Edit(); StateHasChanged(); })));
                __builder3.AddEventStopPropagationAttribute(36, "onclick", true);
                __builder3.AddMarkupContent(37, "<i class=\"oi oi-pencil\"></i>");
                __builder3.CloseElement();
                // The tool group link is added only for rows whose IsToolGroup is true.
                if (item.IsToolGroup)
                {
                    __builder3.OpenElement(38, "a");
                    __builder3.AddAttribute(39, "class", "float-right");
                    __builder3.AddAttribute(40, "title", "Go to tool group.");
                    // The path is relative, so NavigateTo resolves it against the app's base URI;
                    // a ProductID of 7, for example, goes to "Administration/Config/ToolGroups/7".
                    __builder3.AddAttribute(41, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, (Action)(() => { NavigationManager.NavigateTo($"Administration/Config/ToolGroups/{item.ProductID}"); })));
                    __builder3.AddEventStopPropagationAttribute(42, "onclick", true);
                    __builder3.AddMarkupContent(43, "<i class=\"oi oi-wrench\"></i>");
                    __builder3.CloseElement();
                }
                __builder3.CloseElement();
            })
            ;}));
            // Each row's child is a full Product.Details component, which runs its own Load for
            // that ProductID when it is first created.
            __builder2.AddAttribute(44, nameof(global::Callisto.AspNetCore.Components.Blazor.Table<Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product.SummaryViewModel>.ChildTemplate), (Microsoft.AspNetCore.Components.RenderFragment<Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product.SummaryViewModel>)((item) => {
            return (__builder3) => {
                __builder3.OpenComponent<global::Callisto.CompatibilityMatrix.Site.Components.Products.Product.Details>(45);
                __builder3.AddAttribute(46, nameof(global::Callisto.CompatibilityMatrix.Site.Components.Products.Product.Details.ProductID), (int)(item.ProductID));
                __builder3.CloseComponent();
            }
            ;}));
            __builder2.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <inheritdoc />
    protected override async Task OnInitializedAsync()
    {
        // Awaiting Load lets the framework render once while loading and again after the summaries
        // arrive.
        await ViewModel.Load();
    }

    /// <summary>
    /// NavigationManager is used only by the tool group link.
    /// </summary>
    [Microsoft.AspNetCore.Components.Inject]
    private NavigationManager NavigationManager { get; set; } = null!;
    [Microsoft.AspNetCore.Components.Inject]
    private IndexViewModel ViewModel { get; set; } = null!;
}
