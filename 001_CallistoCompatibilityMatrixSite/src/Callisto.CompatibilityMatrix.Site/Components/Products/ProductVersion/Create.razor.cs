/*
 * Renders a modal dialog with a form for entering a new product version, with all field values
 * held on an injected view model. The view model is loaded for the given product when the
 * component initialises. A spinner overlay covers the form while the view model reports it is
 * loading. Each input writes its changes straight back to the view model. A valid submit calls the
 * view model's Save, and both the header close button and the Cancel button call its Close.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.Blazor.Forms;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion
{
    public class Create : ComponentBase, IModalContent
    {        
        /// <summary>
        /// The view model is the only store of form state: inputs read their values from it on
        /// every render and write edits back to it through ValueChanged callbacks.
        /// </summary>
        [Inject] CreateViewModel ViewModel { get; set; }
        [Parameter] public string Title { get; set; }
        [Parameter] public int ProductID { get; set; }


        /// <summary>
        /// Runs once per component instance, so ProductID must already be set. Blazor renders once
        /// when the awaited load first yields and again when it completes, so the render tree must
        /// cope with a view model that is still loading.
        /// </summary>
        protected override async Task OnInitializedAsync() 
        {                    
            await ViewModel.Load(this.ProductID);
        }

        /// <summary>
        /// Sequence numbers are fixed literals at each call site so the diffing algorithm can match
        /// frames between renders; computing them at run time would break that matching.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-header");
            builder.OpenElement(2, "h5");
            builder.AddAttribute(3, "class", "modal-title");
            builder.AddContent(4, Title);
            builder.CloseElement();
            builder.OpenElement(5, "button");
            builder.AddAttribute(6, "type", "button");
            builder.AddAttribute(7, "class", "close");
            // Passing this as the receiver makes the component re-render after Close runs.
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
            builder.AddAttribute(9, "data-dismiss", "modal");
            builder.AddAttribute(10, "aria-label", "Close");
            builder.AddMarkupContent(11, "<span aria-hidden=\"true\">&times;</span>");
            builder.CloseElement();
            builder.CloseElement();

            // The form is the overlay's child content, so it stays in the tree while the spinner
            // is visible.
            builder.OpenComponent<SpinnerOverlay>(12);
            builder.AddAttribute(13, "IsVisible", ViewModel.IsLoading);
            builder.AddAttribute(14, "ChildContent", (RenderFragment)(overlayBuilder =>
            {
                overlayBuilder.OpenComponent<EditForm>(15);
                // The view model itself is the EditContext model, so the DataAnnotationsValidator
                // checks the view model's properties.
                overlayBuilder.AddAttribute(16, "Model", (object)ViewModel);
                // Save runs only after validation passes, so an invalid form never reaches it.
                overlayBuilder.AddAttribute(17, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, ViewModel.Save));
                // The EditContext argument is not used. BuildFormContent starts its sequence
                // numbers at 0 again, which works because each RenderFragment has its own sequence
                // space.
                overlayBuilder.AddAttribute(18, "ChildContent", (RenderFragment<EditContext>)(context => formBuilder => BuildFormContent(formBuilder)));
                overlayBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildFormContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-body");
            builder.OpenComponent<DataAnnotationsValidator>(2);
            builder.CloseComponent();
            builder.OpenComponent<ValidationSummary>(3);
            builder.CloseComponent();

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "form-group");
            builder.OpenElement(6, "label");
            builder.AddAttribute(7, "for", ViewModel.Name);
            builder.AddContent(8, "Name");
            builder.CloseElement();
            builder.OpenComponent<InputText>(9);
            builder.AddAttribute(10, "class", "form-control");
            builder.AddAttribute(11, "Value", ViewModel.Name);
            builder.AddAttribute(12, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ViewModel.Name = value));
            builder.AddAttribute(13, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Name));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "form-group");
            builder.OpenElement(16, "label");
            builder.AddAttribute(17, "for", ViewModel.Version);
            builder.AddContent(18, "Version");
            builder.CloseElement();
            builder.OpenComponent<InputText>(19);
            builder.AddAttribute(20, "class", "form-control");
            builder.AddAttribute(21, "Value", ViewModel.Version);
            builder.AddAttribute(22, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ViewModel.Version = value));
            builder.AddAttribute(23, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Version));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "form-group");
            builder.OpenElement(26, "label");
            builder.AddAttribute(27, "for", ViewModel.Description);
            builder.AddContent(28, "Description");
            builder.CloseElement();
            builder.OpenComponent<InputRichText>(29);
            builder.AddAttribute(30, "Value", ViewModel.Description);
            builder.AddAttribute(31, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ViewModel.Description = value));
            builder.AddAttribute(32, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Description));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(33, "div");
            builder.AddAttribute(34, "class", "form-group");
            // Unlike the other inputs, the date picker is bound only through Date and DateChanged,
            // with no ValueExpression. ReleaseDT is a nullable DateTime.
            builder.OpenComponent<MudBlazor.MudDatePicker>(35);
            builder.AddAttribute(36, "Label", "Release Date");
            // Uses an abbreviated month name, so 16 September 2024 is shown as 16/Sep/2024, as the
            // placeholder shows. The month abbreviation depends on the current culture.
            builder.AddAttribute(37, "DateFormat", "dd/MMM/yyyy");
            builder.AddAttribute(38, "Placeholder", "ex. 16/Sep/2024");
            builder.AddAttribute(39, "Date", (object)ViewModel.ReleaseDT);
            builder.AddAttribute(40, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => ViewModel.ReleaseDT = value));
            builder.CloseComponent();
            builder.CloseElement();

            builder.AddMarkupContent(41, "<h5>Visibility</h5>");
            // The group binds the enum value, and the radios built below join it through the
            // shared name "visibility".
            builder.OpenComponent<InputRadioGroup<ProductVersionVisibility>>(42);
            builder.AddAttribute(43, "Name", "visibility");
            builder.AddAttribute(44, "Value", ViewModel.Visibility);
            builder.AddAttribute(45, "ValueChanged", EventCallback.Factory.Create<ProductVersionVisibility>(this, value => ViewModel.Visibility = value));
            builder.AddAttribute(46, "ValueExpression", (Expression<Func<ProductVersionVisibility>>)(() => ViewModel.Visibility));
            builder.AddAttribute(47, "ChildContent", (RenderFragment)(radioBuilder =>
            {
                // Each option gets its own outer sequence number and region, so the 0 to 5
                // numbering inside BuildVisibilityOption can repeat for every option without
                // clashing.
                BuildVisibilityOption(radioBuilder, 48, ProductVersionVisibility.ProductAdministrators, " Product Administrators");
                BuildVisibilityOption(radioBuilder, 49, ProductVersionVisibility.ProductReviewers, " Product Reviewers");
                BuildVisibilityOption(radioBuilder, 50, ProductVersionVisibility.Everyone, " Everyone");
            }));
            builder.CloseComponent();

            builder.AddMarkupContent(51, "<br>");
            builder.AddMarkupContent(52, "<h5>Lifecycle Schedule</h5>");
            builder.OpenElement(53, "div");
            builder.AddAttribute(54, "class", "form-check");
            builder.OpenComponent<InputCheckbox>(55);
            builder.AddAttribute(56, "class", "form-check-input");
            builder.AddAttribute(57, "Value", ViewModel.IsLifecycleScheduleVisible);
            builder.AddAttribute(58, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => ViewModel.IsLifecycleScheduleVisible = value));
            builder.AddAttribute(59, "ValueExpression", (Expression<Func<bool>>)(() => ViewModel.IsLifecycleScheduleVisible));
            builder.CloseComponent();
            builder.OpenElement(60, "label");
            builder.AddAttribute(61, "class", "form-check-label");
            builder.AddAttribute(62, "for", ViewModel.IsLifecycleScheduleVisible);
            builder.AddContent(63, "Lifecycle Schedule Visible on Reports?");
            builder.CloseElement();
            builder.CloseElement();
            // Closes the modal-body div opened at the start of this method. The footer that
            // follows is a sibling of the body, but it is still inside the form.
            builder.CloseElement();

            builder.OpenElement(64, "div");
            builder.AddAttribute(65, "class", "modal-footer");
            // The submit button must stay inside the form content so that it triggers validation
            // and then Save.
            builder.AddMarkupContent(66, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>");
            builder.OpenElement(67, "button");
            builder.AddAttribute(68, "type", "button");
            builder.AddAttribute(69, "class", "btn btn-secondary");
            // type="button" keeps Cancel from submitting the form, so it only calls Close.
            builder.AddAttribute(70, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
            builder.AddContent(71, "Cancel");
            builder.CloseElement();
            builder.CloseElement();
        }

        private static void BuildVisibilityOption(RenderTreeBuilder builder, int sequence, ProductVersionVisibility visibility, string text)
        {
            // The region gives a separate sequence space to the elements of each option.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.OpenElement(1, "label");
            builder.OpenComponent<InputRadio<ProductVersionVisibility>>(2);
            builder.AddAttribute(3, "Name", "visibility");
            builder.AddAttribute(4, "Value", visibility);
            builder.CloseComponent();
            // The label text is added as raw markup, not encoded text. Its leading space separates
            // the text from the radio input.
            builder.AddMarkupContent(5, text);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }
    }
}
