/*
 * Renders a modal dialog for editing a product version: a header with the title and a close
 * button, then an EditForm bound to an injected UpdateViewModel. The view model is filled by Load
 * during initialization, and every input writes its edits back to it through ValueChanged
 * callbacks. The view model's Save runs on valid submit, and its Close runs from both the header
 * button and Cancel. BuildRenderTree emits the shell and passes BuildFormContent as the form's
 * body, which calls AddVisibilityOption once per radio button. A SpinnerOverlay bound to IsLoading
 * wraps the form.
 */
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using InputRichText = Callisto.AspNetCore.Components.Blazor.Forms.InputRichText;
using ProductVersionVisibility = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion.ProductVersionVisibility;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion
{
    public class Update : ComponentBase, IModalContent
    {
	    [Parameter]
	    public string Title { get; set; }

	    [Parameter]
	    public int ProductID { get; set; }

	    [Parameter]
	    public int ProductVersionID { get; set; }

	    [Inject]
	    private ViewModels.Products.ProductVersion.UpdateViewModel ViewModel { get; set; }

	    /// <summary>
	    /// Blazor renders once before the returned task completes and again after it, so the first
	    /// render reads the view model before Load has finished.
	    /// </summary>
	    protected override Task OnInitializedAsync()
	    {
		    return ViewModel.Load(ProductID, ProductVersionID);
	    }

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
		    // Passing this as the receiver makes the component re-render after Close runs, so any
		    // state Close changes is shown.
		    builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
		    builder.AddAttribute(9, "data-dismiss", "modal");
		    builder.AddAttribute(10, "aria-label", "Close");
		    builder.AddMarkupContent(11, "<span aria-hidden=\"true\">&times;</span>");
		    builder.CloseElement();
		    builder.CloseElement();

		    builder.OpenComponent<SpinnerOverlay>(12);
		    builder.AddAttribute(13, "IsVisible", ViewModel.IsLoading);
		    builder.AddAttribute(14, "ChildContent", (RenderFragment)(overlay =>
		    {
			    overlay.OpenComponent<EditForm>(15);
			    overlay.AddAttribute(16, "Model", ViewModel);
			    // EditForm calls Save only when validation passes. With DataAnnotationsValidator
			    // in the body, the data-annotation attributes on the view model decide that.
			    overlay.AddAttribute(17, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, ViewModel.Save));
			    // The EditContext argument is ignored: the lambda returns the BuildFormContent
			    // method as the RenderFragment. The fields bind straight to ViewModel, the same
			    // object EditForm received as Model.
			    overlay.AddAttribute(18, "ChildContent", (RenderFragment<EditContext>)(context => BuildFormContent));
			    overlay.CloseComponent();
		    }));
		    builder.CloseComponent();
	    }

	    private void BuildFormContent(RenderTreeBuilder form)
	    {
		    form.OpenElement(19, "div");
		    form.AddAttribute(20, "class", "modal-body");
		    form.OpenComponent<DataAnnotationsValidator>(21);
		    form.CloseComponent();
		    form.OpenComponent<ValidationSummary>(22);
		    form.CloseComponent();

		    form.OpenElement(23, "div");
		    form.AddAttribute(24, "class", "form-group");
		    form.OpenElement(25, "label");
		    form.AddAttribute(26, "for", ViewModel.Name);
		    form.AddContent(27, "Name");
		    form.CloseElement();
		    form.OpenComponent<InputText>(28);
		    form.AddAttribute(29, "class", "form-control");
		    form.AddAttribute(30, "Value", ViewModel.Name);
		    form.AddAttribute(31, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ViewModel.Name = value));
		    // InputBase throws if ValueExpression is missing. The expression also names the field,
		    // so validation messages and field state attach to ViewModel.Name.
		    form.AddAttribute(32, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Name));
		    form.CloseComponent();
		    form.CloseElement();

		    form.OpenElement(33, "div");
		    form.AddAttribute(34, "class", "form-group");
		    form.OpenElement(35, "label");
		    form.AddAttribute(36, "for", ViewModel.Version);
		    form.AddContent(37, "Version");
		    form.CloseElement();
		    form.OpenComponent<InputText>(38);
		    form.AddAttribute(39, "class", "form-control");
		    form.AddAttribute(40, "Value", ViewModel.Version);
		    form.AddAttribute(41, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ViewModel.Version = value));
		    form.AddAttribute(42, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Version));
		    form.CloseComponent();
		    form.CloseElement();

		    form.OpenElement(43, "div");
		    form.AddAttribute(44, "class", "form-group");
		    form.OpenElement(45, "label");
		    form.AddAttribute(46, "for", ViewModel.Description);
		    form.AddContent(47, "Description");
		    form.CloseElement();
		    form.OpenComponent<InputRichText>(48);
		    form.AddAttribute(49, "Value", ViewModel.Description);
		    form.AddAttribute(50, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ViewModel.Description = value));
		    form.AddAttribute(51, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Description));
		    // The editor instance is stored on the view model only when this fragment renders, so
		    // code that runs before the form's first render cannot use it.
		    form.AddComponentReferenceCapture(52, component => ViewModel.DescriptionInputRichText = (InputRichText)component);
		    form.CloseComponent();
		    form.CloseElement();

		    form.OpenElement(53, "div");
		    form.AddAttribute(54, "class", "form-group");
		    form.OpenComponent<MudBlazor.MudDatePicker>(55);
		    form.AddAttribute(56, "Label", "Release Date");
		    // The format gives a two-digit day, the abbreviated month name and a four-digit year
		    // separated by slashes, the same shape as the placeholder. The month abbreviation
		    // follows the current culture.
		    form.AddAttribute(57, "DateFormat", "dd/MMM/yyyy");
		    form.AddAttribute(58, "Placeholder", "ex. 16/Sep/2024");
		    form.AddAttribute(59, "Date", ViewModel.ReleaseDT);
		    // The nullable DateTime lets the picker clear the date, which stores null in
		    // ReleaseDT.
		    form.AddAttribute(60, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => ViewModel.ReleaseDT = value));
		    form.CloseComponent();
		    form.CloseElement();

		    form.AddMarkupContent(61, "<h5>Visibility</h5>");
		    // The group holds the selected value. A radio beneath it shows as checked when its
		    // Value equals ViewModel.Visibility, and choosing one raises the group's ValueChanged,
		    // which updates the view model.
		    form.OpenComponent<InputRadioGroup<ProductVersionVisibility>>(62);
		    form.AddAttribute(63, "Name", "visibility");
		    form.AddAttribute(64, "Value", ViewModel.Visibility);
		    form.AddAttribute(65, "ValueChanged", EventCallback.Factory.Create<ProductVersionVisibility>(this, value => ViewModel.Visibility = value));
		    form.AddAttribute(66, "ValueExpression", (Expression<Func<ProductVersionVisibility>>)(() => ViewModel.Visibility));
		    form.AddAttribute(67, "ChildContent", (RenderFragment)(options =>
		    {
			    // The options are added in a fixed order at sequences 68 to 70. Each call opens a
			    // region, so the helper's inner numbers 0 to 5 do not clash between options.
			    AddVisibilityOption(options, 68, ProductVersionVisibility.ProductAdministrators, "Product Administrators");
			    AddVisibilityOption(options, 69, ProductVersionVisibility.ProductReviewers, "Product Reviewers");
			    AddVisibilityOption(options, 70, ProductVersionVisibility.Everyone, "Everyone");
		    }));
		    form.CloseComponent();

		    form.AddMarkupContent(71, "<br>");
		    form.AddMarkupContent(72, "<h5>Lifecycle Schedule</h5>");
		    form.OpenElement(73, "div");
		    form.AddAttribute(74, "class", "form-check");
		    form.OpenComponent<InputCheckbox>(75);
		    form.AddAttribute(76, "class", "form-check-input");
		    form.AddAttribute(77, "Value", ViewModel.IsLifecycleScheduleVisible);
		    // The checkbox uses the same Value, ValueChanged and ValueExpression trio as the text
		    // inputs, so its bool takes part in the EditForm's validation.
		    form.AddAttribute(78, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => ViewModel.IsLifecycleScheduleVisible = value));
		    form.AddAttribute(79, "ValueExpression", (Expression<Func<bool>>)(() => ViewModel.IsLifecycleScheduleVisible));
		    form.CloseComponent();
		    form.OpenElement(80, "label");
		    form.AddAttribute(81, "class", "form-check-label");
		    form.AddAttribute(82, "for", ViewModel.IsLifecycleScheduleVisible);
		    form.AddContent(83, "Lifecycle Schedule Visible on Reports?");
		    form.CloseElement();
		    form.CloseElement();
		    form.CloseElement();

		    form.OpenElement(84, "div");
		    form.AddAttribute(85, "class", "modal-footer");
		    // OK is a plain submit button inside the EditForm's form element, so clicking it runs
		    // validation and then Save without needing its own handler.
		    form.AddMarkupContent(86, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>");
		    form.OpenElement(87, "button");
		    // type="button" keeps Cancel from submitting the form, so Close runs without
		    // validation or Save.
		    form.AddAttribute(88, "type", "button");
		    form.AddAttribute(89, "class", "btn btn-secondary");
		    form.AddAttribute(90, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
		    form.AddContent(91, "Cancel");
		    form.CloseElement();
		    form.CloseElement();
	    }

	    /// <summary>
	    /// The method is static because it reads no component state. The radio sits inside the
	    /// label, so clicking the text also selects that option.
	    /// </summary>
	    private static void AddVisibilityOption(RenderTreeBuilder builder, int sequence, ProductVersionVisibility visibility, string text)
	    {
		    builder.OpenRegion(sequence);
		    builder.OpenElement(0, "div");
		    builder.OpenElement(1, "label");
		    builder.OpenComponent<InputRadio<ProductVersionVisibility>>(2);
		    builder.AddAttribute(3, "Name", "visibility");
		    builder.AddAttribute(4, "Value", visibility);
		    builder.CloseComponent();
		    builder.AddContent(5, text);
		    builder.CloseElement();
		    builder.CloseElement();
		    builder.CloseRegion();
	    }
    }
}
