/*
 * Shows a modal dialog for editing one optional-product entry of a product version, with every
 * displayed value and every action delegated to an injected view model. When the component starts,
 * it asks the view model to load the entry identified by three ID parameters. The markup has a
 * header with a title and a close button, then a spinner overlay wrapping an edit form. The form
 * validates with data annotations, binds a select list of optional products and a notes text area,
 * and calls ViewModel.Save only on a valid submit. Cancel and the header close button both call
 * ViewModel.Close.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionOptionalProduct;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionOptionalProduct
{
    public class Update : ComponentBase, IModalContent
    {
        /// <summary>
        /// Each sequence number is tied to a fixed place in the markup so that Blazor can match
        /// frames between renders. Numbers must not be reused or reordered across different
        /// positions, or the diff may patch the wrong elements.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "modal-header");
            __builder.OpenElement(2, "h5");
            __builder.AddAttribute(3, "class", "modal-title");
            __builder.AddContent(4, Title);
            __builder.CloseElement();
            __builder.AddMarkupContent(5, "\r\n    ");
            __builder.OpenElement(6, "button");
            __builder.AddAttribute(7, "type", "button");
            __builder.AddAttribute(8, "class", "close");
            // Creating the callback with this as its receiver makes the component re-render after
            // ViewModel.Close runs.
            __builder.AddAttribute(9, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new Action(ViewModel.Close)));
            __builder.AddAttribute(10, "data-dismiss", "modal");
            __builder.AddAttribute(11, "aria-label", "Close");
            __builder.AddMarkupContent(12, "<span aria-hidden=\"true\">&times;</span>");
            __builder.CloseElement();
            __builder.CloseElement(); // .modal-header

            __builder.AddMarkupContent(13, "\r\n\r\n");
            __builder.OpenComponent<SpinnerOverlay>(14);
            // The overlay shows while the view model reports IsLoading, which covers the form
            // during Load and any other work that sets the flag.
            __builder.AddAttribute(15, "IsVisible", ViewModel.IsLoading);
            __builder.AddAttribute(16, "ChildContent", (RenderFragment)(__builder2 => {
                __builder2.OpenComponent<Microsoft.AspNetCore.Components.Forms.EditForm>(17);
                // The view model itself is the form model, so DataAnnotationsValidator and
                // ValidationSummary check its properties.
                __builder2.AddAttribute(18, "Model", (object)ViewModel);
                // EditForm calls Save only after validation passes. On an invalid submit, it shows
                // the messages in ValidationSummary and does not call Save.
                __builder2.AddAttribute(19, "OnValidSubmit", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Forms.EditContext>(this, ViewModel.Save));
                __builder2.AddAttribute(20, "ChildContent", (RenderFragment<Microsoft.AspNetCore.Components.Forms.EditContext>)(context => __builder3 =>
                {
                __builder3.OpenElement(21, "div");
                __builder3.AddAttribute(22, "class", "modal-body");
                __builder3.OpenComponent<Microsoft.AspNetCore.Components.Forms.DataAnnotationsValidator>(23);
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(24, "\r\n            ");
                __builder3.OpenComponent<Microsoft.AspNetCore.Components.Forms.ValidationSummary>(25);
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(26, "\r\n\r\n            ");
                __builder3.OpenElement(27, "div");
                __builder3.AddAttribute(28, "class", "form-group");
                __builder3.OpenElement(29, "label");
                __builder3.AddAttribute(30, "for", ViewModel.OptionalProductID);
                __builder3.AddContent(31, "Optional Product");
                __builder3.CloseElement();
                __builder3.AddMarkupContent(32, "\r\n                ");
                __builder3.OpenComponent<Microsoft.AspNetCore.Components.Forms.InputSelect<int>>(33);
                __builder3.AddAttribute(34, "class", "form-control");
                __builder3.AddAttribute(35, "Value", (object)ViewModel.OptionalProductID);
                // Two-way binding: a change in the select writes the parsed int back into
                // ViewModel.OptionalProductID.
                __builder3.AddAttribute(36, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => ViewModel.OptionalProductID = __value, ViewModel.OptionalProductID)));
                // The expression tells EditForm which model field this input belongs to, so
                // validation messages and field state attach to OptionalProductID.
                __builder3.AddAttribute(37, "ValueExpression", (object)(System.Linq.Expressions.Expression<System.Func<int>>)(() => ViewModel.OptionalProductID));
                __builder3.AddAttribute(38, "ChildContent", (RenderFragment)(__builder4 =>
                {
                    // The placeholder option comes first and has an empty value attribute, so it
                    // appears ahead of the real products.
                    __builder4.AddMarkupContent(39, "<option value selected>-- Select an Optional Product --</option>");
                    // Every iteration reuses sequence numbers 40 to 42, and each option takes its
                    // value and label from one SelectOptionViewModel.
                    foreach (Callisto.AspNetCore.Components.ViewModels.SelectOptionViewModel p in ViewModel.SelectableOptionalProducts)
                    {
                        __builder4.OpenElement(40, "option");
                        __builder4.AddAttribute(41, "value", p.Value);
                        __builder4.AddContent(42, p.Text);
                        __builder4.CloseElement();
                    }
                }));
                __builder3.CloseComponent();
                __builder3.CloseElement();
                __builder3.AddMarkupContent(43, "\r\n            ");
                __builder3.OpenElement(44, "div");
                __builder3.AddAttribute(45, "class", "form-group");
                __builder3.OpenElement(46, "label");
                __builder3.AddAttribute(47, "for", ViewModel.Notes);
                __builder3.AddContent(48, "Notes");
                __builder3.CloseElement();
                __builder3.AddMarkupContent(49, "\r\n                ");
                __builder3.OpenComponent<Microsoft.AspNetCore.Components.Forms.InputTextArea>(50);
                __builder3.AddAttribute(51, "class", "form-control");
                __builder3.AddAttribute(52, "Value", (object)ViewModel.Notes);
                // Edits in the text area write back into ViewModel.Notes through the same binding
                // pattern as the select.
                __builder3.AddAttribute(53, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => ViewModel.Notes = __value, ViewModel.Notes)));
                __builder3.AddAttribute(54, "ValueExpression", (object)(System.Linq.Expressions.Expression<System.Func<string>>)(() => ViewModel.Notes));
                __builder3.CloseComponent();
                __builder3.CloseElement();
                __builder3.CloseElement();
                __builder3.AddMarkupContent(55, "\r\n\r\n        ");
                __builder3.OpenElement(56, "div");
                __builder3.AddAttribute(57, "class", "modal-footer");
                // The OK button is a submit button, so clicking it runs EditForm validation, which
                // then leads to Save or to the validation summary.
                __builder3.AddMarkupContent(58, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>\r\n            ");
                __builder3.OpenElement(59, "button");
                __builder3.AddAttribute(60, "type", "button");
                __builder3.AddAttribute(61, "class", "btn btn-secondary");
                // Cancel calls the same ViewModel.Close as the header close button, so both ways
                // of dismissing the dialog behave the same.
                __builder3.AddAttribute(62, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new Action(ViewModel.Close)));
                __builder3.AddContent(63, "Cancel");
                __builder3.CloseElement();
                __builder3.CloseElement();
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }

        /// <summary>
        /// The caller sets these parameters. Title only fills the header, and the three IDs are
        /// handed to Load to pick the entry.
        /// </summary>
        [Parameter] public string Title { get; set; }
        [Parameter] public int ProductID { get; set; }
        [Parameter] public int ProductVersionID { get; set; }
        [Parameter] public int ProductVersionOptionalProductID { get; set; }
        /// <summary>
        /// The view model holds the form fields, the loading flag and the option list, and every
        /// binding and handler in the markup reads from it or calls into it.
        /// </summary>
        [Inject] private UpdateViewModel ViewModel { get; set; }

        /// <summary>
        /// Parameters are assigned before this runs, so the IDs are available here. Blazor renders
        /// once while the returned Load task is pending and again after it completes.
        /// </summary>
        protected override Task OnInitializedAsync()
        {
            return ViewModel.Load(ProductID, ProductVersionID, ProductVersionOptionalProductID);
        }
    }
}
