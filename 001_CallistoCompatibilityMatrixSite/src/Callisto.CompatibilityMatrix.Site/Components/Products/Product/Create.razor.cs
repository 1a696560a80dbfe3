/*
 * Renders a modal form for creating a product by building the Blazor render tree by hand, with
 * every input bound to an injected CreateViewModel. Initialization awaits ViewModel.Load, and a
 * SpinnerOverlay is shown over the form while ViewModel.IsLoading is true. The form is an EditForm
 * whose model is the view model itself, so data annotation validation checks its properties and
 * only a valid submit calls ViewModel.Save. The header close button and the Cancel button both
 * call ViewModel.Close without validating. The discontinuation fields are disabled or read-only
 * until IsDiscontinued is set.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.Blazor.Forms;
using Callisto.AspNetCore.Components.ViewModels;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;
using System.Linq.Expressions;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.Product
{
    public class Create : ComponentBase, IModalContent
    {
        /// <summary>
        /// Shown as the text of the modal header's h5 element.
        /// </summary>
        [Parameter] public string Title { get; set; }

        /// <summary>
        /// Returning the Load task makes Blazor render once before it completes and again after it,
        /// so values that Load sets appear in the second render. The injected ViewModel is already
        /// assigned by the time this runs.
        /// </summary>
        protected override Task OnInitializedAsync() => ViewModel.Load();

        [Inject] private CreateViewModel ViewModel { get; set; }

        /// <summary>
        /// The integer passed to each builder call is a sequence number that Blazor's diffing uses
        /// to match frames between renders, so each must be a unique constant that increases
        /// through the code. Do not compute them or reorder them when editing.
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
            // Creating the callback with this as receiver makes the component re-render after
            // Close runs.
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(ViewModel.Close)));
            builder.AddAttribute(10, "data-dismiss", "modal");
            builder.AddAttribute(11, "aria-label", "Close");
            builder.AddMarkupContent(12, "<span aria-hidden=\"true\">&times;</span>");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(13, "\r\n\r\n");

            builder.OpenComponent<SpinnerOverlay>(14);
            // IsLoading is read only at render time, so the overlay changes only when the
            // component re-renders.
            builder.AddAttribute(15, "IsVisible", ViewModel.IsLoading);
            builder.AddAttribute(16, "ChildContent", (RenderFragment)(overlayBuilder =>
            {
                overlayBuilder.OpenComponent<EditForm>(17);
                // Because the model is the view model object, the EditContext's field identifiers
                // point at its properties, which the inputs' ValueExpressions also name.
                overlayBuilder.AddAttribute(18, "Model", (object)ViewModel);
                // EditForm awaits Save only after validation passes, and an invalid submit leaves
                // the form open with messages.
                overlayBuilder.AddAttribute(19, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, new Func<Task>(ViewModel.Save)));
                // The EditContext argument is ignored because the content reads ViewModel
                // directly, which is the same object the EditForm validates.
                overlayBuilder.AddAttribute(20, "ChildContent", (RenderFragment<EditContext>)(context => formBuilder => BuildFormContent(formBuilder)));
                overlayBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildFormContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "modal-body");
            // The validator attaches data annotation rules to the form's EditContext, and the
            // summary below lists every resulting message.
            builder.OpenComponent<DataAnnotationsValidator>(23);
            builder.CloseComponent();
            builder.AddMarkupContent(24, "\r\n            ");
            builder.OpenComponent<ValidationSummary>(25);
            builder.CloseComponent();
            builder.AddMarkupContent(26, "\r\n\r\n            ");

            builder.OpenElement(27, "div");
            builder.AddAttribute(28, "class", "form-group");
            builder.OpenElement(29, "label");
            builder.AddAttribute(30, "for", ViewModel.Name);
            builder.AddContent(31, "Name");
            builder.CloseElement();
            builder.AddMarkupContent(32, "\r\n                ");
            builder.OpenComponent<InputText>(33);
            builder.AddAttribute(34, "class", "form-control");
            builder.AddAttribute(35, "Value", ViewModel.Name);
            builder.AddAttribute(36, "ValueChanged", EventCallback.Factory.Create<string>(this, new Action<string>(value => ViewModel.Name = value)));
            // InputBase components throw if ValueExpression is missing, because they use it to
            // find the field for validation state and CSS classes.
            builder.AddAttribute(37, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Name));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(38, "\r\n            ");

            builder.OpenElement(39, "div");
            builder.AddAttribute(40, "class", "form-group");
            builder.OpenElement(41, "label");
            builder.AddAttribute(42, "for", ViewModel.ProductTypeID);
            builder.AddContent(43, "Type");
            builder.CloseElement();
            builder.AddMarkupContent(44, "\r\n                ");
            builder.OpenElement(45, "select");
            builder.AddAttribute(46, "class", "form-control");
            // A plain select is used instead of InputSelect, so binding is manual. FormatValue
            // turns the int into the DOM string, and CreateBinder parses the changed string back
            // to an int before assigning it.
            builder.AddAttribute(47, "value", BindConverter.FormatValue(ViewModel.ProductTypeID, null));
            builder.AddAttribute(48, "onchange", EventCallback.Factory.CreateBinder(this, new Action<int>(value => ViewModel.ProductTypeID = value), ViewModel.ProductTypeID, null));
            // This tells the renderer that the onchange event itself updates the DOM value
            // attribute, which keeps the next diff from overwriting what the user picked.
            builder.SetUpdatesAttributeName("value");
            builder.OpenElement(49, "option");
            // This placeholder option is selected by default and has an empty value attribute.
            builder.AddAttribute(50, "value");
            builder.AddAttribute(51, "selected");
            builder.AddContent(52, "-- Select a Type --");
            builder.CloseElement();
            // Every option reuses sequence numbers 53 to 55. This is valid because the numbers
            // identify a code position, not a loop iteration.
            foreach (SelectOptionViewModel option in ViewModel.SelectableProductTypeOptions)
            {
                builder.OpenElement(53, "option");
                builder.AddAttribute(54, "value", option.Value);
                builder.AddContent(55, option.Text);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(56, "\r\n            ");

            builder.OpenElement(57, "div");
            builder.AddAttribute(58, "class", "form-check");
            builder.OpenComponent<InputCheckbox>(59);
            builder.AddAttribute(60, "class", "form-check-input");
            builder.AddAttribute(61, "Value", ViewModel.IsDiscontinued);
            // Because this callback re-renders the component, ticking the box immediately updates
            // the disabled and read-only flags used further down.
            builder.AddAttribute(62, "ValueChanged", EventCallback.Factory.Create<bool>(this, new Action<bool>(value => ViewModel.IsDiscontinued = value)));
            builder.AddAttribute(63, "ValueExpression", (Expression<Func<bool>>)(() => ViewModel.IsDiscontinued));
            builder.CloseComponent();
            builder.AddMarkupContent(64, "\r\n                ");
            builder.OpenElement(65, "label");
            builder.AddAttribute(66, "class", "form-check-label");
            builder.AddAttribute(67, "for", ViewModel.IsDiscontinued);
            builder.AddContent(68, "Discontinued?");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(69, "\r\n            <hr>\r\n            ");

            builder.OpenElement(70, "fieldset");
            // Blazor renders a boolean attribute only when its value is true, so the fieldset is
            // disabled exactly when IsDiscontinued is false.
            builder.AddAttribute(71, "disabled", !ViewModel.IsDiscontinued);
            builder.OpenElement(72, "div");
            builder.AddAttribute(73, "class", "form-group");
            builder.OpenComponent<MudDatePicker>(74);
            builder.AddAttribute(75, "Label", "Discontinued Date");
            // With this format, 16 September 2024 is shown as 16/Sep/2024, which matches the
            // placeholder.
            builder.AddAttribute(76, "DateFormat", "dd/MMM/yyyy");
            builder.AddAttribute(77, "Placeholder", "ex. 16/Sep/2024");
            // Date is DateTime?, so a null value leaves the picker empty. DateChanged writes the
            // nullable value straight back to the view model.
            builder.AddAttribute(78, "Date", (object)ViewModel.DiscontinuedDT);
            builder.AddAttribute(79, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, new Action<DateTime?>(value => ViewModel.DiscontinuedDT = value)));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(80, "\r\n                ");
            builder.OpenElement(81, "div");
            builder.AddAttribute(82, "class", "form-group");
            builder.OpenElement(83, "label");
            builder.AddAttribute(84, "for", ViewModel.DiscontinuedAssistanceText);
            builder.AddContent(85, "Discontinued Assistance Text");
            builder.CloseElement();
            builder.AddMarkupContent(86, "\r\n                    ");
            builder.OpenComponent<InputRichText>(87);
            // Read-only is also passed to the rich text component directly, in addition to the
            // fieldset's disabled state, and both are driven by the same IsDiscontinued flag.
            builder.AddAttribute(88, "IsReadOnly", !ViewModel.IsDiscontinued);
            builder.AddAttribute(89, "Value", ViewModel.DiscontinuedAssistanceText);
            builder.AddAttribute(90, "ValueChanged", EventCallback.Factory.Create<string>(this, new Action<string>(value => ViewModel.DiscontinuedAssistanceText = value)));
            builder.AddAttribute(91, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.DiscontinuedAssistanceText));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(92, "\r\n            <hr>\r\n            ");

            builder.OpenElement(93, "div");
            builder.AddAttribute(94, "class", "form-group");
            builder.OpenElement(95, "label");
            builder.AddAttribute(96, "for", ViewModel.LifecycleNotes);
            builder.AddContent(97, "Lifecycle Schedule Notes");
            builder.CloseElement();
            builder.AddMarkupContent(98, "\r\n                ");
            // Unlike the discontinuation fields, this notes editor is always editable.
            builder.OpenComponent<InputRichText>(99);
            builder.AddAttribute(100, "Value", ViewModel.LifecycleNotes);
            builder.AddAttribute(101, "ValueChanged", EventCallback.Factory.Create<string>(this, new Action<string>(value => ViewModel.LifecycleNotes = value)));
            builder.AddAttribute(102, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.LifecycleNotes));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(103, "\r\n\r\n        ");

            builder.OpenElement(104, "div");
            builder.AddAttribute(105, "class", "modal-footer");
            // The OK button is written as static markup because it binds nothing. Its submit type
            // makes the EditForm validate and then call Save.
            builder.AddMarkupContent(106, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>\r\n            ");
            builder.OpenElement(107, "button");
            builder.AddAttribute(108, "type", "button");
            builder.AddAttribute(109, "class", "btn btn-secondary");
            // Cancel is a non-submit button, so it calls Close without running validation or Save.
            builder.AddAttribute(110, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(ViewModel.Close)));
            builder.AddContent(111, "Cancel");
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
