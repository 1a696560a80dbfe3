/*
 * Renders a modal dialog for editing one product, built by hand with a RenderTreeBuilder instead
 * of Razor markup. When the component starts, it asks the injected view model to load the product
 * named by ProductID. It then draws a header, a spinner overlay and an EditForm whose inputs are
 * two-way bound to the view model's properties. Submitting the form runs the view model's Save,
 * but only when data-annotation validation passes. The header close button and Cancel both call
 * the view model's Close. The discontinued-date and assistance-text fields are only editable while
 * IsDiscontinued is checked.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.Blazor.Forms;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.Product
{
    public class Update : ComponentBase, IModalContent
    {
        /// <summary>
        /// Shown as the heading text in the modal header.
        /// </summary>
        [Parameter]
        public string Title { get; set; }

        /// <summary>
        /// Key of the product to edit, passed to the view model's Load when the component
        /// initializes.
        /// </summary>
        [Parameter]
        public int ProductID { get; set; }

        /// <summary>
        /// Parameters and injected services are set before this runs, so ProductID and ViewModel
        /// are usable here. Blazor renders once while the returned task is still pending and again
        /// once it completes, so the form must cope with the view model's values from before
        /// loading.
        /// </summary>
        protected override Task OnInitializedAsync() =>
            ViewModel.Load(ProductID);

        /// <summary>
        /// The form reads and writes this single instance, so its state is shared by the markup,
        /// the bindings and the Save and Close handlers.
        /// </summary>
        [Inject]
        UpdateViewModel ViewModel { get; set; }

        /// <summary>
        /// Sequence numbers are fixed literals per source position, which Blazor's diffing relies
        /// on to match frames between renders. They must stay constants: the loop below reuses
        /// 45–48 on every pass, which is correct because each pass comes from the same source
        /// position.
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
            // Passing this as the receiver makes Blazor re-render this component after Close
            // finishes.
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
            builder.AddAttribute(9, "data-dismiss", "modal");
            builder.AddAttribute(10, "aria-label", "Close");
            builder.AddMarkupContent(11, "<span aria-hidden=\"true\">&times;</span>");
            builder.CloseElement();
            builder.CloseElement();

            // The overlay wraps the whole form and shows while ViewModel.IsLoading is true.
            builder.OpenComponent<SpinnerOverlay>(12);
            builder.AddAttribute(13, "IsVisible", ViewModel.IsLoading);
            builder.AddAttribute(14, "ChildContent", (RenderFragment)(overlayBuilder =>
            {
                overlayBuilder.OpenComponent<EditForm>(15);
                // The view model itself is the form model, so DataAnnotationsValidator checks the
                // attributes declared on its properties.
                overlayBuilder.AddAttribute(16, "Model", ViewModel);
                // OnValidSubmit fires only when validation succeeds, so Save never runs with a
                // failing model.
                overlayBuilder.AddAttribute(17, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, ViewModel.Save));
                // The EditContext argument (context) is not used inside the form body.
                overlayBuilder.AddAttribute(18, "ChildContent", (RenderFragment<EditContext>)(context => formBuilder =>
                {
                    formBuilder.OpenElement(19, "div");
                    formBuilder.AddAttribute(20, "class", "modal-body");
                    formBuilder.OpenComponent<DataAnnotationsValidator>(21);
                    formBuilder.CloseComponent();
                    formBuilder.OpenComponent<ValidationSummary>(22);
                    formBuilder.CloseComponent();

                    formBuilder.OpenElement(23, "div");
                    formBuilder.AddAttribute(24, "class", "form-group");
                    formBuilder.OpenElement(25, "label");
                    formBuilder.AddAttribute(26, "for", ViewModel.Name);
                    formBuilder.AddContent(27, "Name");
                    formBuilder.CloseElement();
                    formBuilder.OpenComponent<InputText>(28);
                    formBuilder.AddAttribute(29, "class", "form-control");
                    // Value, ValueChanged and ValueExpression together make the two-way binding.
                    // ValueChanged writes the edited value back to the view model. ValueExpression
                    // tells the EditContext which field this is, so validation messages attach to
                    // it.
                    formBuilder.AddAttribute(30, "Value", ViewModel.Name);
                    formBuilder.AddAttribute(31, "ValueChanged", EventCallback.Factory.Create<string>(this, __value => ViewModel.Name = __value));
                    formBuilder.AddAttribute(32, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Name));
                    formBuilder.CloseComponent();
                    formBuilder.CloseElement();

                    formBuilder.OpenElement(33, "div");
                    formBuilder.AddAttribute(34, "class", "form-group");
                    formBuilder.OpenElement(35, "label");
                    formBuilder.AddAttribute(36, "for", ViewModel.ProductTypeID);
                    formBuilder.AddContent(37, "Type");
                    formBuilder.CloseElement();
                    // The select is typed as int, so each option's value string is parsed back
                    // into ProductTypeID.
                    formBuilder.OpenComponent<InputSelect<int>>(38);
                    formBuilder.AddAttribute(39, "class", "form-control");
                    formBuilder.AddAttribute(40, "Value", ViewModel.ProductTypeID);
                    formBuilder.AddAttribute(41, "ValueChanged", EventCallback.Factory.Create<int>(this, __value => ViewModel.ProductTypeID = __value));
                    formBuilder.AddAttribute(42, "ValueExpression", (Expression<Func<int>>)(() => ViewModel.ProductTypeID));
                    formBuilder.AddAttribute(43, "ChildContent", (RenderFragment)(selectBuilder =>
                    {
                        // The first option is a placeholder with an empty value, shown before any
                        // entry from SelectableProductTypeOptions.
                        selectBuilder.AddMarkupContent(44, "<option value>-- Select a Type --</option>");
                        foreach (SelectOptionViewModel prodType in ViewModel.SelectableProductTypeOptions)
                        {
                            selectBuilder.OpenElement(45, "option");
                            selectBuilder.AddAttribute(46, "value", prodType.Value);
                            // Blazor leaves out a boolean attribute when its value is false, so
                            // only the option whose IsSelected is true gets selected.
                            selectBuilder.AddAttribute(47, "selected", prodType.IsSelected);
                            selectBuilder.AddContent(48, prodType.Text);
                            selectBuilder.CloseElement();
                        }
                    }));
                    formBuilder.CloseComponent();
                    formBuilder.CloseElement();

                    formBuilder.OpenElement(49, "div");
                    formBuilder.AddAttribute(50, "class", "form-check");
                    formBuilder.OpenComponent<InputCheckbox>(51);
                    formBuilder.AddAttribute(52, "class", "form-check-input");
                    formBuilder.AddAttribute(53, "Value", ViewModel.IsDiscontinued);
                    formBuilder.AddAttribute(54, "ValueChanged", EventCallback.Factory.Create<bool>(this, __value => ViewModel.IsDiscontinued = __value));
                    formBuilder.AddAttribute(55, "ValueExpression", (Expression<Func<bool>>)(() => ViewModel.IsDiscontinued));
                    formBuilder.CloseComponent();
                    formBuilder.OpenElement(56, "label");
                    formBuilder.AddAttribute(57, "class", "form-check-label");
                    formBuilder.AddAttribute(58, "for", ViewModel.IsDiscontinued);
                    formBuilder.AddContent(59, "Discontinued?");
                    formBuilder.CloseElement();
                    formBuilder.CloseElement();
                    formBuilder.AddMarkupContent(60, "<hr>");

                    formBuilder.OpenElement(61, "fieldset");
                    // A disabled fieldset disables the native form controls inside it, so the date
                    // and assistance text lock whenever IsDiscontinued is false. They unlock as
                    // soon as the checkbox binding updates the view model and the component
                    // re-renders.
                    formBuilder.AddAttribute(62, "disabled", !ViewModel.IsDiscontinued);
                    formBuilder.OpenElement(63, "div");
                    formBuilder.AddAttribute(64, "class", "form-group");
                    formBuilder.OpenComponent<MudDatePicker>(65);
                    formBuilder.AddAttribute(66, "Label", "Discontinued Date");
                    // For example, the 16 September 2024 date in the placeholder displays as
                    // 16/Sep/2024 in this format.
                    formBuilder.AddAttribute(67, "DateFormat", "dd/MMM/yyyy");
                    formBuilder.AddAttribute(68, "Placeholder", "ex. 16/Sep/2024");
                    formBuilder.AddAttribute(69, "Date", ViewModel.DiscontinuedDT);
                    // DateChanged works with DateTime?, so clearing the picker stores null in
                    // DiscontinuedDT.
                    formBuilder.AddAttribute(70, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, __value => ViewModel.DiscontinuedDT = __value));
                    formBuilder.CloseComponent();
                    formBuilder.CloseElement();
                    formBuilder.OpenElement(71, "div");
                    formBuilder.AddAttribute(72, "class", "form-group");
                    formBuilder.OpenElement(73, "label");
                    formBuilder.AddAttribute(74, "for", ViewModel.DiscontinuedAssistanceText);
                    formBuilder.AddContent(75, "Discontinued Assistance Text");
                    formBuilder.CloseElement();
                    formBuilder.OpenComponent<InputRichText>(76);
                    // The rich-text editor is also made read-only from the same flag, so its
                    // editability follows IsDiscontinued along with the fieldset.
                    formBuilder.AddAttribute(77, "IsReadOnly", !ViewModel.IsDiscontinued);
                    formBuilder.AddAttribute(78, "Value", ViewModel.DiscontinuedAssistanceText);
                    formBuilder.AddAttribute(79, "ValueChanged", EventCallback.Factory.Create<string>(this, __value => ViewModel.DiscontinuedAssistanceText = __value));
                    formBuilder.AddAttribute(80, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.DiscontinuedAssistanceText));
                    // The reference capture gives the view model the actual editor instance. It is
                    // assigned only after the editor has rendered, so the property is still unset
                    // during Load.
                    formBuilder.AddComponentReferenceCapture(81, __value => ViewModel.DiscontinuedAssistanceInputRichText = (InputRichText)__value);
                    formBuilder.CloseComponent();
                    formBuilder.CloseElement();
                    // Closes the fieldset. The lifecycle notes below stay editable whatever
                    // IsDiscontinued is.
                    formBuilder.CloseElement();
                    formBuilder.AddMarkupContent(82, "<hr>");

                    formBuilder.OpenElement(83, "div");
                    formBuilder.AddAttribute(84, "class", "form-group");
                    formBuilder.OpenElement(85, "label");
                    formBuilder.AddAttribute(86, "for", ViewModel.LifecycleNotes);
                    formBuilder.AddContent(87, "Lifecycle Schedule Notes");
                    formBuilder.CloseElement();
                    formBuilder.OpenComponent<InputRichText>(88);
                    formBuilder.AddAttribute(89, "Value", ViewModel.LifecycleNotes);
                    formBuilder.AddAttribute(90, "ValueChanged", EventCallback.Factory.Create<string>(this, __value => ViewModel.LifecycleNotes = __value));
                    formBuilder.AddAttribute(91, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.LifecycleNotes));
                    // Like the assistance editor, this instance reaches the view model only after
                    // its first render.
                    formBuilder.AddComponentReferenceCapture(92, __value => ViewModel.LifecycleNotesInputRichText = (InputRichText)__value);
                    formBuilder.CloseComponent();
                    formBuilder.CloseElement();

                    // Closes the modal-body div opened at the top of the form.
                    formBuilder.CloseElement();

                    formBuilder.OpenElement(93, "div");
                    formBuilder.AddAttribute(94, "class", "modal-footer");
                    // A submit-type button triggers the EditForm's validation and then
                    // OnValidSubmit. No click handler is needed.
                    formBuilder.AddMarkupContent(95, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>");
                    formBuilder.OpenElement(96, "button");
                    formBuilder.AddAttribute(97, "type", "button");
                    formBuilder.AddAttribute(98, "class", "btn btn-secondary");
                    // Cancel shares the header's Close handler. Being type="button", it skips
                    // validation and does not submit the form.
                    formBuilder.AddAttribute(99, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
                    formBuilder.AddContent(100, "Cancel");
                    formBuilder.CloseElement();
                    formBuilder.CloseElement();
                }));
                overlayBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
