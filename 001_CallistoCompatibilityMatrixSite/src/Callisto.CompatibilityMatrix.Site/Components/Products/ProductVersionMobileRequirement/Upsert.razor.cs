/*
 * Shows a modal form that adds a mobile requirement to a product version, or edits one when
 * MobileRequirementID is given. On initialization, the injected UpsertViewModel loads with the
 * three IDs. The form then binds the requirement choice and notes to that view model, runs
 * data-annotation validation, and calls its Save on a valid submit. The header close button and
 * Cancel both call the view model's Close.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using Callisto.AspNetCore.Components.Blazor;

using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileRequirement;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileRequirement
{
    public class Upsert : ComponentBase, IModalContent
    {
        [Parameter] public string Title { get; set; }

        [Parameter] public int ProductID { get; set; }
        [Parameter] public int ProductVersionID { get; set; }
        /// <summary>
        /// Null means the form adds a new entry, and a value means it edits that requirement and
        /// locks the picker.
        /// </summary>
        [Parameter] public Guid? MobileRequirementID { get; set; }

        /// <summary>
        /// Injected rather than passed in, so the form's state, selectable options, save and close
        /// all live in this view model.
        /// </summary>
        [Inject] private UpsertViewModel ViewModel { get; set; }

        protected override Task OnInitializedAsync()
        {
            // MobileRequirementID is passed through unchanged, including when it is null, so the
            // view model decides how to treat the new and edit cases.
            return this.ViewModel.Load(this.ProductID, this.ProductVersionID, this.MobileRequirementID);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-header");
            builder.OpenElement(2, "h5");
            builder.AddAttribute(3, "class", "modal-title");
            builder.AddContent(4, this.Title);
            builder.CloseElement();
            builder.OpenElement(5, "button");
            builder.AddAttribute(6, "type", "button");
            builder.AddAttribute(7, "class", "close");
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, this.ViewModel.Close));
            builder.AddAttribute(9, "data-dismiss", "modal");
            builder.AddAttribute(10, "aria-label", "Close");
            builder.AddMarkupContent(11, "<span aria-hidden=\"true\">&times;</span>");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenComponent<SpinnerOverlay>(12);
            // The whole form sits under the overlay, so the spinner follows the view model's
            // loading flag during both load and save.
            builder.AddAttribute(13, "IsVisible", this.ViewModel.IsLoading);
            builder.AddAttribute(14, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<EditForm>(15);
                content.AddAttribute(16, "Model", (object)this.ViewModel);
                // Save runs only after the DataAnnotationsValidator below finds no errors, and an
                // invalid submit shows the ValidationSummary instead.
                content.AddAttribute(17, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, this.ViewModel.Save));
                content.AddAttribute(18, "data-productID", (object)this.ProductID);
                content.AddAttribute(19, "data-productVersionID", (object)this.ProductVersionID);
                // A null ID is written as Guid.Empty so the data attribute always has a value.
                content.AddAttribute(20, "data-mobileBESLicenseID", (object)(this.MobileRequirementID ?? Guid.Empty));
                content.AddAttribute(21, "ChildContent", (RenderFragment<EditContext>)(context => form =>
                {
                    form.OpenElement(22, "div");
                    form.AddAttribute(23, "class", "modal-body");
                    form.OpenComponent<DataAnnotationsValidator>(24);
                    form.CloseComponent();
                    form.OpenComponent<ValidationSummary>(25);
                    form.CloseComponent();

                    form.OpenElement(26, "div");
                    form.AddAttribute(27, "class", "form-group");
                    form.OpenElement(28, "label");
                    form.AddAttribute(29, "for", (object)this.ViewModel.MobileRequirementID);
                    form.AddContent(30, "Mobile Requirement");
                    form.CloseElement();
                    form.OpenComponent<InputSelect<Guid>>(31);
                    form.AddAttribute(32, "class", "form-control");
                    // Editing an existing entry disables the select, so only Notes can change on
                    // edit.
                    form.AddAttribute(33, "disabled", (object)this.MobileRequirementID.HasValue);
                    form.AddAttribute(34, "Value", (object)this.ViewModel.MobileRequirementID);
                    form.AddAttribute(35, "ValueChanged", EventCallback.Factory.Create<Guid>(this, value => this.ViewModel.MobileRequirementID = value));
                    // ValueExpression tells the EditForm which model property this input stands
                    // for, so validation messages attach to MobileRequirementID.
                    form.AddAttribute(36, "ValueExpression", (Expression<Func<Guid>>)(() => this.ViewModel.MobileRequirementID));
                    form.AddAttribute(37, "ChildContent", (RenderFragment)(options =>
                    {
                        // The placeholder option has an empty value and is marked selected, so no
                        // requirement is chosen until the user picks one.
                        options.AddMarkupContent(38, "<option value selected>-- Select a Mobile Requirement --</option>");
                        // Every option reuses sequence numbers 39 to 41 and has no key, so Blazor
                        // matches options by position when the list changes.
                        foreach (var option in this.ViewModel.SelectableMobileRequirements)
                        {
                            options.OpenElement(39, "option");
                            options.AddAttribute(40, "value", option.Value);
                            options.AddContent(41, option.Text);
                            options.CloseElement();
                        }
                    }));
                    form.CloseComponent();
                    form.CloseElement();

                    form.OpenElement(42, "div");
                    form.AddAttribute(43, "class", "form-group");
                    form.OpenElement(44, "label");
                    form.AddAttribute(45, "for", this.ViewModel.Notes);
                    form.AddContent(46, "Notes");
                    form.CloseElement();
                    form.OpenComponent<InputTextArea>(47);
                    form.AddAttribute(48, "class", "form-control");
                    form.AddAttribute(49, "Value", (object)this.ViewModel.Notes);
                    form.AddAttribute(50, "ValueChanged", EventCallback.Factory.Create<string>(this, value => this.ViewModel.Notes = value));
                    // As with the select, this expression links the text area to ViewModel.Notes
                    // for validation.
                    form.AddAttribute(51, "ValueExpression", (Expression<Func<string>>)(() => this.ViewModel.Notes));
                    form.CloseComponent();
                    form.CloseElement();
                    form.CloseElement();

                    form.OpenElement(52, "div");
                    form.AddAttribute(53, "class", "modal-footer");
                    // This is the form's submit button, so OK goes through validation before Save.
                    // Cancel below is type button, which skips validation and calls Close
                    // directly.
                    form.AddMarkupContent(54, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>\r\n            ");
                    form.OpenElement(55, "button");
                    form.AddAttribute(56, "type", "button");
                    form.AddAttribute(57, "class", "btn btn-secondary");
                    form.AddAttribute(58, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, this.ViewModel.Close));
                    form.AddContent(59, "Cancel");
                    form.CloseElement();
                    form.CloseElement();
                }));
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
