/*
 * Modal form that adds or edits a product version's link to a mobile BES license, together with
 * free-text notes. The caller supplies ProductID, ProductVersionID and, when editing,
 * MobileBESLicenseID. On initialization, these are passed to the injected UpsertViewModel to load
 * its state. The form binds to that view model: a valid submit calls ViewModel.Save, while the
 * header close button and Cancel call ViewModel.Close. The component keeps no form state of its
 * own beyond its parameters.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBESLicense;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileBESLicense
{
    public class Upsert : ComponentBase, IModalContent
    {
        #region Parameters

        /// <summary>
        /// Rendered as the modal header text; a null value leaves the heading empty.
        /// </summary>
        [Parameter] public string? Title { get; set; }

        [Parameter] public int ProductID { get; set; }

        [Parameter] public int ProductVersionID { get; set; }

        /// <summary>
        /// Null means a new link is being created. When set, the license select is rendered
        /// disabled, so an existing link's license cannot be switched from this form.
        /// </summary>
        [Parameter] public Guid? MobileBESLicenseID { get; set; }

        #endregion Parameters

        #region ComponentBase Lifecycle

        protected override Task OnInitializedAsync()
        {
            // A null MobileBESLicenseID is passed to Load as is.
            return ViewModel.Load(ProductID, ProductVersionID, MobileBESLicenseID);
        }

        #endregion ComponentBase Lifecycle

        #region Rendering

        /// <summary>
        /// Renders the modal header first, then a spinner overlay around the EditForm. Sequence
        /// numbers must stay unique and rise in source order.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-header");
            builder.OpenElement(2, "h5");
            builder.AddAttribute(3, "class", "modal-title");
            builder.AddContent(4, Title);
            builder.CloseElement();
            builder.AddMarkupContent(5, "\r\n    ");
            builder.OpenElement(6, "button");
            builder.AddAttribute(7, "type", "button");
            builder.AddAttribute(8, "class", "close");
            // The header's × button and the footer's Cancel button share the same Close handler.
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
            builder.AddAttribute(10, "data-dismiss", "modal");
            builder.AddAttribute(11, "aria-label", "Close");
            builder.AddMarkupContent(12, "<span aria-hidden=\"true\">&times;</span>");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(13, "\r\n\r\n");

            builder.OpenComponent<SpinnerOverlay>(14);
            builder.AddAttribute(15, "IsVisible", (object)ViewModel.IsLoading);
            builder.AddAttribute(16, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<EditForm>(17);
                // Using the view model as the form model means DataAnnotationsValidator checks its
                // annotations, and Save runs only when they pass.
                content.AddAttribute(18, "Model", (object)ViewModel);
                content.AddAttribute(19, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, ViewModel.Save));
                content.AddAttribute(20, "data-productID", (object)ProductID);
                content.AddAttribute(21, "data-productVersionID", (object)ProductVersionID);
                // Guid.Empty stands in for a missing ID, so the attribute always has a value.
                content.AddAttribute(22, "data-mobileBESLicenseID", (object)(MobileBESLicenseID ?? Guid.Empty));
                content.AddAttribute(23, "ChildContent", (RenderFragment<EditContext>)(context => form =>
                {
                    form.OpenElement(24, "div");
                    form.AddAttribute(25, "class", "modal-body");
                    form.OpenComponent<DataAnnotationsValidator>(26);
                    form.CloseComponent();
                    form.AddMarkupContent(27, "\r\n            ");
                    form.OpenComponent<ValidationSummary>(28);
                    form.CloseComponent();
                    form.AddMarkupContent(29, "\r\n\r\n            ");

                    form.OpenElement(30, "div");
                    form.AddAttribute(31, "class", "form-group");
                    form.OpenElement(32, "label");
                    form.AddAttribute(33, "for", (object?)ViewModel.MobileBESLicenseID);
                    form.AddContent(34, "Mobile BES License");
                    form.CloseElement();
                    form.AddMarkupContent(35, "\r\n                ");
                    // Value, ValueChanged and ValueExpression together are the expanded form of
                    // two-way binding. ValueExpression tells validation which field the input
                    // belongs to.
                    form.OpenComponent<InputSelect<Guid?>>(36);
                    form.AddAttribute(37, "class", "form-control");
                    form.AddAttribute(38, "disabled", (object)MobileBESLicenseID.HasValue);
                    form.AddAttribute(39, "Value", (object?)ViewModel.MobileBESLicenseID);
                    form.AddAttribute(40, "ValueChanged", EventCallback.Factory.Create<Guid?>(this, value => { ViewModel.MobileBESLicenseID = value; }));
                    form.AddAttribute(41, "ValueExpression", (Expression<Func<Guid?>>)(() => ViewModel.MobileBESLicenseID));
                    form.AddAttribute(42, "ChildContent", (RenderFragment)(options =>
                    {
                        // The placeholder has an empty value and is rendered ahead of the loaded
                        // choices.
                        options.AddMarkupContent(43, "<option value selected>-- Select a Mobile BES License --</option>");
                        // One option is rendered per selectable license. Inside the loop, reusing
                        // sequence numbers 44 to 46 is allowed because they mark the same source
                        // position.
                        foreach (var option in ViewModel.SelectableMobileBESLicenses)
                        {
                            options.OpenElement(44, "option");
                            options.AddAttribute(45, "value", option.Value);
                            options.AddContent(46, option.Text);
                            options.CloseElement();
                        }
                    }));
                    form.CloseComponent();
                    form.CloseElement();
                    form.AddMarkupContent(47, "\r\n            ");

                    form.OpenElement(48, "div");
                    form.AddAttribute(49, "class", "form-group");
                    form.OpenElement(50, "label");
                    form.AddAttribute(51, "for", ViewModel.Notes);
                    form.AddContent(52, "Notes");
                    form.CloseElement();
                    form.AddMarkupContent(53, "\r\n                ");
                    form.OpenComponent<InputTextArea>(54);
                    form.AddAttribute(55, "class", "form-control");
                    form.AddAttribute(56, "Value", ViewModel.Notes);
                    // Writes typed notes straight back to the view model, which Save then works
                    // from.
                    form.AddAttribute(57, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { ViewModel.Notes = value; }));
                    form.AddAttribute(58, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Notes));
                    form.CloseComponent();
                    form.CloseElement();

                    form.CloseElement();
                    form.AddMarkupContent(59, "\r\n\r\n        ");

                    form.OpenElement(60, "div");
                    form.AddAttribute(61, "class", "modal-footer");
                    // OK is a submit button, so clicking it triggers EditForm validation before
                    // OnValidSubmit runs.
                    form.AddMarkupContent(62, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>\r\n            ");
                    form.OpenElement(63, "button");
                    form.AddAttribute(64, "type", "button");
                    form.AddAttribute(65, "class", "btn btn-secondary");
                    form.AddAttribute(66, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
                    form.AddContent(67, "Cancel");
                    form.CloseElement();
                    form.CloseElement();
                }));
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }

        #endregion Rendering

        #region View Model

        /// <summary>
        /// Resolved from dependency injection. It holds the loading flag, the selectable licenses
        /// and the bound fields used throughout the render.
        /// </summary>
        [Inject] private UpsertViewModel ViewModel { get; set; } = null!;

        #endregion View Model
    }
}
