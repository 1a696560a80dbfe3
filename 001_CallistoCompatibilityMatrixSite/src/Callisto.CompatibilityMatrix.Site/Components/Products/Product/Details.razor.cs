/*
 * Shows one product's details and its list of versions, inside a spinner overlay that is visible
 * while the injected view model's IsLoading is true. OnInitializedAsync calls
 * ViewModel.Load(ProductID), and every field shown is read from that view model on each render.
 * The versions table gives each row links to delete, edit or clone it, and a nested
 * ProductVersion.Details component that is passed this component's ProductID and the row's
 * ProductVersionID. Editing a version awaits the row's Edit, then reloads the whole view model
 * before re-rendering, so the list matches the edited data.
 */
using System;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.Product;

/// <summary>
/// The view model can be rendered before Load completes, because the framework renders once when
/// OnInitializedAsync returns an unfinished task and again after it finishes, so the markup must
/// cope with unloaded values.
/// </summary>
public class Details : Microsoft.AspNetCore.Components.ComponentBase
{
    /// <inheritdoc />
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // The sequence numbers passed to the builder identify each frame when the framework
        // compares renders, so each must stay unique and fixed in place, including those inside
        // the conditional blocks.
        __builder.OpenComponent<global::Callisto.AspNetCore.Components.Blazor.SpinnerOverlay>(0);
        // IsVisible is read again on every render, so the overlay shows or hides as
        // ViewModel.IsLoading changes.
        __builder.AddAttribute(1, nameof(global::Callisto.AspNetCore.Components.Blazor.SpinnerOverlay.IsVisible), (bool)(ViewModel.IsLoading));
        __builder.AddAttribute(2, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenElement(3, "div");
            __builder2.AddAttribute(4, "class", "row");

            __builder2.OpenElement(5, "div");
            __builder2.AddAttribute(6, "class", "col");

            __builder2.OpenElement(7, "dl");
            // The first column holds the identity fields: ID, Name and the product type's name.
            __builder2.AddMarkupContent(8, "<dt>ID</dt>\r\n                ");
            __builder2.OpenElement(9, "dd");
            __builder2.AddContent(10, ViewModel.ProductID);
            __builder2.CloseElement();
            __builder2.AddMarkupContent(11, "\r\n                ");
            __builder2.AddMarkupContent(12, "<dt>Name</dt>\r\n                ");
            __builder2.OpenElement(13, "dd");
            __builder2.AddContent(14, ViewModel.Name);
            __builder2.CloseElement();
            __builder2.AddMarkupContent(15, "\r\n                ");
            __builder2.AddMarkupContent(16, "<dt>Type</dt>\r\n                ");
            __builder2.OpenElement(17, "dd");
            // The null-conditional access renders an empty dd when there is no ProductType,
            // instead of throwing during the render that happens before loading finishes.
            __builder2.AddContent(18, ViewModel.ProductType?.Name);
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.AddMarkupContent(19, "\r\n        ");

            __builder2.OpenElement(20, "div");
            __builder2.AddAttribute(21, "class", "col");

            __builder2.OpenElement(22, "dl");
            __builder2.AddMarkupContent(23, "<dt>Is Discontinued?</dt>\r\n                ");
            __builder2.OpenElement(24, "dd");
            __builder2.AddContent(25, ViewModel.IsDiscontinued.ToYesNo());
            __builder2.CloseElement();
            // The discontinued-date pair is added only for discontinued products, and a missing
            // date then shows "N/A".
            if (ViewModel.IsDiscontinued)
            {
                __builder2.AddMarkupContent(26, "<dt>Discontinued Date</dt>\r\n                    ");
                __builder2.OpenElement(27, "dd");
                // In the format, "MMM" is the abbreviated month name and "/" is replaced by the
                // date separator, both taken from the current culture.
                __builder2.AddContent(28, ViewModel.DiscontinuedDT?.ToString("dd/MMM/yyyy") ?? "N/A");
                __builder2.CloseElement();
            }

            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.CloseElement();
            // The horizontal rule separates the two columns of fields above from the full-width
            // text rows below.
            __builder2.AddMarkupContent(29, "\r\n    <hr>\r\n    ");

            __builder2.OpenElement(30, "div");
            __builder2.AddAttribute(31, "class", "row");

            __builder2.OpenElement(32, "div");
            __builder2.AddAttribute(33, "class", "col");

            __builder2.OpenElement(34, "dl");
            __builder2.AddMarkupContent(35, "<dt>Discontinued Assistance Text</dt>\r\n                ");
            __builder2.OpenElement(36, "dd");
            __builder2.AddContent(37, (Microsoft.AspNetCore.Components.MarkupString)(ViewModel.DiscontinuedAssistanceText ?? string.Empty));
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.AddMarkupContent(38, "\r\n    ");

            __builder2.OpenElement(39, "div");
            __builder2.AddAttribute(40, "class", "row");

            __builder2.OpenElement(41, "div");
            __builder2.AddAttribute(42, "class", "col");

            __builder2.OpenElement(43, "dl");
            __builder2.AddMarkupContent(44, "<dt>Lifecycle Notes</dt>\r\n                ");
            __builder2.OpenElement(45, "dd");
            __builder2.AddContent(46, (Microsoft.AspNetCore.Components.MarkupString)(ViewModel.LifecycleNotes ?? string.Empty));
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.AddMarkupContent(47, "\r\n    ");

            __builder2.OpenElement(48, "div");
            __builder2.AddAttribute(49, "class", "row");

            __builder2.OpenElement(50, "div");
            __builder2.AddAttribute(51, "class", "col");
            // The Versions heading and the add link sit above the versions table, inside the same
            // column.
            __builder2.OpenComponent<global::Callisto.AspNetCore.Components.Blazor.Header>(52);
            __builder2.AddAttribute(53, nameof(global::Callisto.AspNetCore.Components.Blazor.Header.SizeCssClass), (System.String)("medium"));
            __builder2.AddAttribute(54, nameof(global::Callisto.AspNetCore.Components.Blazor.Header.Text), (System.String)("Versions"));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(55, "\r\n\r\n            ");
            __builder2.OpenElement(56, "section");
            __builder2.AddAttribute(57, "class", "control-container");

            __builder2.OpenElement(58, "a");
            __builder2.AddAttribute(59, "class", "float-right");
            __builder2.AddAttribute(60, "title", "Add a new version to this product.");
            // The EventCallback is created with this component as receiver, so the component
            // re-renders after AddVersion completes.
            __builder2.AddAttribute(61, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, ViewModel.AddVersion));
            __builder2.AddMarkupContent(62, "<i class=\"oi oi-plus\"></i>");
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.AddMarkupContent(63, "\r\n\r\n            ");
            // The table draws one row per item in ViewModel.Versions, under three header cells:
            // Version, Name and an empty cell above the row links.
            __builder2.OpenComponent<global::Callisto.AspNetCore.Components.Blazor.Table<Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion.SummaryViewModel>>(64);
            __builder2.AddAttribute(65, nameof(global::Callisto.AspNetCore.Components.Blazor.Table<Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion.SummaryViewModel>.Items), (global::System.Collections.Generic.IEnumerable<Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion.SummaryViewModel>)(ViewModel.Versions));
            __builder2.AddAttribute(66, nameof(global::Callisto.AspNetCore.Components.Blazor.Table<Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion.SummaryViewModel>.HeaderRow), (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
            __builder3.AddMarkupContent(67, "<th>Version</th>\r\n                    ");
            __builder3.AddMarkupContent(68, "<th>Name</th>\r\n                    <th></th>");
            }
            ));
            // The row template runs once for each version and binds that version into its delete,
            // edit and clone handlers through the captured item.
            __builder2.AddAttribute(69, nameof(global::Callisto.AspNetCore.Components.Blazor.Table<Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion.SummaryViewModel>.RowTemplate), (Microsoft.AspNetCore.Components.RenderFragment<Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion.SummaryViewModel>)((item) => {
            return new Microsoft.AspNetCore.Components.RenderFragment(__builder3 => {
                __builder3.OpenElement(70, "td");
                __builder3.AddContent(71, item.Version);
                __builder3.CloseElement();
                __builder3.AddMarkupContent(72, "\r\n                    ");
                __builder3.OpenElement(73, "td");
                __builder3.AddContent(74, item.Name);
                __builder3.CloseElement();
                __builder3.AddMarkupContent(75, "\r\n                    ");
                __builder3.OpenElement(76, "td");
                __builder3.AddAttribute(77, "class", "control-container");

                __builder3.OpenElement(78, "a");
                __builder3.AddAttribute(79, "class", "float-right");
                __builder3.AddAttribute(80, "title", "Delete this version.");
                // Stopping propagation keeps the click from bubbling out of the link, so click
                // handlers on enclosing elements do not also run.
                __builder3.AddAttribute(81, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => await ViewModel.DeleteVersion(item)));
                __builder3.AddEventStopPropagationAttribute(82, "onclick", true);
                __builder3.AddMarkupContent(83, "<i class=\"oi oi-x\"></i>");
                __builder3.CloseElement();
                __builder3.AddMarkupContent(84, "\r\n                        ");

                __builder3.OpenElement(85, "a");
                __builder3.AddAttribute(86, "class", "float-right");
                __builder3.AddAttribute(87, "title", "Edit this version.");
                // The order matters: Edit must finish before Load(ProductID) refetches the product
                // and its versions, and StateHasChanged comes last so the refreshed data is drawn.
                __builder3.AddAttribute(88, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new Func<Task>(async () => { await item.Edit(); await ViewModel.Load(ProductID); StateHasChanged(); })));
                __builder3.AddEventStopPropagationAttribute(89, "onclick", true);
                __builder3.AddMarkupContent(90, "<i class=\"oi oi-pencil\"></i>");
                __builder3.CloseElement();
                // While the row is loading, a spinner is drawn in place of the clone link, so that
                // link cannot be clicked until loading ends.
                if (item.IsLoading)
                {
                    __builder3.OpenElement(91, "a");
                    __builder3.AddAttribute(92, "class", "float-right");
                    __builder3.OpenComponent<global::Callisto.AspNetCore.Components.Blazor.Spinner>(93);
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                }
                else
                {
                    __builder3.OpenElement(94, "a");
                    __builder3.AddAttribute(95, "class", "float-right");
                    __builder3.AddAttribute(96, "title", "Clone this version.");
                    __builder3.AddAttribute(97, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => await ViewModel.CloneVersion(item)));
                    __builder3.AddEventStopPropagationAttribute(98, "onclick", true);
                    __builder3.AddMarkupContent(99, "<i class=\"oi oi-layers\"></i>");
                    __builder3.CloseElement();
                }
                __builder3.CloseElement();
            })
            ;}));
            // The child template nests a version details component for the row, identified by this
            // product's ID together with the version's own ID.
            __builder2.AddAttribute(100, nameof(global::Callisto.AspNetCore.Components.Blazor.Table<Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion.SummaryViewModel>.ChildTemplate), (Microsoft.AspNetCore.Components.RenderFragment<Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion.SummaryViewModel>)((item) => {
            return (__builder3) => {
                __builder3.OpenComponent<global::Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion.Details>(101);
                __builder3.AddAttribute(102, nameof(global::Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion.Details.ProductID), (int)(ProductID));
                __builder3.AddAttribute(103, nameof(global::Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion.Details.ProductVersionID), (int)(item.ProductVersionID));
                __builder3.CloseComponent();
            }
            ;}));
            __builder2.CloseComponent();
            __builder2.CloseElement();
            __builder2.CloseElement();
        }));
        __builder.CloseComponent();
    }
    /// <summary>
    /// ProductID is read in OnInitializedAsync and in the edit handler; because only
    /// OnInitializedAsync loads data, a new value given later does not reload the view model by
    /// itself.
    /// </summary>
    [Microsoft.AspNetCore.Components.Parameter]
    public int ProductID { get; set; }

    /// <inheritdoc />
    protected override Task OnInitializedAsync()
    {
        // The Load task is returned without awaiting it here; the framework awaits it and
        // re-renders once it completes.
        return ViewModel.Load(ProductID);
    }

    /// <summary>
    /// The null-forgiving initializer only satisfies nullability checks; the framework sets
    /// injected properties before OnInitializedAsync runs.
    /// </summary>
    [Microsoft.AspNetCore.Components.Inject]
    private Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product.DetailsViewModel ViewModel { get; set; } = null!;

}
