/*
 * Renders the body of a modal dialog for editing an existing operating system entry of a product
 * version. OnInitializedAsync has the injected view model load the record named by the product,
 * version and entry IDs. The render tree binds a validated form to that view model: select and
 * textarea changes write into ViewModel, and a valid submit calls ViewModel.Save. The header close
 * button and Cancel both call ViewModel.Close, and the form sits inside a spinner overlay shown
 * while ViewModel.IsLoading is true.
 */
using Callisto.AspNetCore.Components.Blazor;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRemoteClientTechnologyOperatingSystem
{
	public class Update : ComponentBase, IModalContent
	{
		[Parameter]
		public string Title { get; set; }

		[Parameter]
		public int ProductID { get; set; }

		[Parameter]
		public int ProductVersionID { get; set; }

		/// <summary>
		/// Identifies the entry to edit; Load receives it together with ProductID and
		/// ProductVersionID.
		/// </summary>
		[Parameter]
		public int ProductVersionRemoteClientTechnologyOperatingSystemID { get; set; }

		/// <summary>
		/// Parameters are assigned before this runs, so all three IDs are available; the form then
		/// shows whatever OperatingSystemID and Notes hold after Load.
		/// </summary>
		protected override Task OnInitializedAsync() => ViewModel.Load(ProductID, ProductVersionID, ProductVersionRemoteClientTechnologyOperatingSystemID);

		[Inject]
		ViewModels.Products.ProductVersionRemoteClientTechnologyOperatingSystem.UpdateViewModel ViewModel { get; set; }

		/// <summary>
		/// Sequence numbers are literal constants per source position, which lets Blazor's diff
		/// match nodes between renders; a new node needs a number not used elsewhere in this
		/// method.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenElement(0, "div");
			builder.AddAttribute(1, "class", "modal-header");
			builder.OpenElement(2, "h5");
			builder.AddAttribute(3, "class", "modal-title");
			builder.AddContent(4, Title);
			builder.CloseElement();
			builder.OpenElement(6, "button");
			builder.AddAttribute(7, "type", "button");
			builder.AddAttribute(8, "class", "close");
			builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
			builder.AddAttribute(10, "data-dismiss", "modal");
			builder.AddAttribute(11, "aria-label", "Close");
			builder.AddMarkupContent(12, "<span aria-hidden=\"true\">&times;</span>");
			builder.CloseElement();
			builder.CloseElement();

			builder.OpenComponent<SpinnerOverlay>(14);
			builder.AddAttribute(15, "IsVisible", ViewModel.IsLoading);
			builder.AddAttribute(16, "ChildContent", (RenderFragment)(overlayBuilder =>
			{
				overlayBuilder.OpenComponent<EditForm>(17);
				overlayBuilder.AddAttribute(18, "Model", (object)ViewModel);
				// Save is reached only after the DataAnnotationsValidator in the form body finds
				// no errors; otherwise the errors appear in the ValidationSummary.
				overlayBuilder.AddAttribute(19, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, ViewModel.Save));
				overlayBuilder.AddAttribute(20, "ChildContent", (RenderFragment<EditContext>)(context => formBuilder =>
				{
					formBuilder.OpenElement(21, "div");
					formBuilder.AddAttribute(22, "class", "modal-body");
					formBuilder.OpenComponent<DataAnnotationsValidator>(23);
					formBuilder.CloseComponent();
					formBuilder.OpenComponent<ValidationSummary>(25);
					formBuilder.CloseComponent();

					formBuilder.OpenElement(27, "div");
					formBuilder.AddAttribute(28, "class", "form-group");
					formBuilder.OpenElement(29, "label");
					formBuilder.AddAttribute(30, "for", (object)ViewModel.OperatingSystemID);
					formBuilder.AddContent(31, "Operating System");
					formBuilder.CloseElement();
					formBuilder.OpenComponent<InputSelect<int>>(33);
					formBuilder.AddAttribute(34, "class", "form-control");
					// Value supplies the current selection on each render, and ValueChanged writes
					// the user's choice back into the view model.
					formBuilder.AddAttribute(35, "Value", (object)ViewModel.OperatingSystemID);
					formBuilder.AddAttribute(36, "ValueChanged", EventCallback.Factory.Create<int>(this, value => { ViewModel.OperatingSystemID = value; }));
					// Points the input at ViewModel.OperatingSystemID so validation messages and
					// modified state attach to that field.
					formBuilder.AddAttribute(37, "ValueExpression", (Expression<Func<int>>)(() => ViewModel.OperatingSystemID));
					formBuilder.AddAttribute(38, "ChildContent", (RenderFragment)(optionsBuilder =>
					{
						// With an empty value, the placeholder does not match any operating system
						// ID.
						optionsBuilder.AddMarkupContent(39, "<option value selected>-- Select an Operating System --</option>");
						// Options follow the order of SelectableOperatingSystems; each pass reuses
						// sequence numbers 40 to 42, which Blazor accepts inside loops.
						foreach (var p in ViewModel.SelectableOperatingSystems)
						{
							optionsBuilder.OpenElement(40, "option");
							optionsBuilder.AddAttribute(41, "value", p.Value);
							optionsBuilder.AddContent(42, p.Text);
							optionsBuilder.CloseElement();
						}
					}));
					formBuilder.CloseComponent();
					formBuilder.CloseElement();

					formBuilder.OpenElement(44, "div");
					formBuilder.AddAttribute(45, "class", "form-group");
					formBuilder.OpenElement(46, "label");
					formBuilder.AddAttribute(47, "for", ViewModel.Notes);
					formBuilder.AddContent(48, "Notes");
					formBuilder.CloseElement();
					formBuilder.OpenComponent<InputTextArea>(50);
					formBuilder.AddAttribute(51, "class", "form-control");
					formBuilder.AddAttribute(52, "Value", (object)ViewModel.Notes);
					// InputTextArea reports changes on the change event, so Notes receives the
					// text when the field loses focus.
					formBuilder.AddAttribute(53, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { ViewModel.Notes = value; }));
					formBuilder.AddAttribute(54, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Notes));
					formBuilder.CloseComponent();
					formBuilder.CloseElement();
					formBuilder.CloseElement();

					formBuilder.OpenElement(56, "div");
					formBuilder.AddAttribute(57, "class", "modal-footer");
					// Submits the EditForm, which validates before calling OnValidSubmit; Cancel
					// below is type button, so it never submits.
					formBuilder.AddMarkupContent(58, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>");
					formBuilder.OpenElement(59, "button");
					formBuilder.AddAttribute(60, "type", "button");
					formBuilder.AddAttribute(61, "class", "btn btn-secondary");
					formBuilder.AddAttribute(62, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
					formBuilder.AddContent(63, "Cancel");
					formBuilder.CloseElement();
					formBuilder.CloseElement();
				}));
				overlayBuilder.CloseComponent();
			}));
			builder.CloseComponent();
		}
	}
}
