/*
 * Draws a modal dialog with a form for a new revision under a product version, building the render
 * tree in code rather than from markup. Blazor sets the parameters before OnInitializedAsync,
 * which passes ProductID and ProductVersionID to the injected CreateViewModel's Load.
 * BuildRenderTree draws the header and a SpinnerOverlay whose child content is RenderForm.
 * RenderForm wraps RenderFormBody in an EditForm whose model is the same view model. Every input
 * reads its value from the view model and writes edits straight back to it, so the view model
 * holds all form state, and OK or Cancel hand control to its Save or Close.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRevision;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRevision
{
    /// <summary>
    /// Title fills the header, and the two IDs go to Load to say which product version the new
    /// revision belongs to.
    /// </summary>
    public class Create : ComponentBase, IModalContent
    {
        [Parameter]
        public string Title { get; set; }

        [Parameter]
        public int ProductID { get; set; }

        [Parameter]
        public int ProductVersionID { get; set; }

        /// <summary>
        /// One instance serves as the EditForm model and as the source and target of every field.
        /// </summary>
        [Inject]
        private CreateViewModel ViewModel { get; set; }

        /// <summary>
        /// Returning Load's task lets Blazor render once while it is pending and again when it
        /// completes, so the first render shows whatever the view model held before loading.
        /// </summary>
        protected override Task OnInitializedAsync()
        {
            return ViewModel.Load(this.ProductID, this.ProductVersionID);
        }

        /// <summary>
        /// Sequence numbers identify source positions, not calls, and the diff uses them to match
        /// frames between renders. Numbering runs on through RenderForm (17 to 20) and
        /// RenderFormBody (21 to 77), so each number from 0 to 77 appears once. New elements need
        /// fresh numbers rather than reused ones.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-header");
            builder.OpenElement(2, "h5");
            builder.AddAttribute(3, "class", "modal-title");
            builder.AddContent(4, this.Title);
            builder.CloseElement();
            builder.AddMarkupContent(5, "\r\n    ");
            builder.OpenElement(6, "button");
            builder.AddAttribute(7, "type", "button");
            builder.AddAttribute(8, "class", "close");
            // Passing this as the receiver makes Blazor re-render this component after Close runs.
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(ViewModel.Close)));
            builder.AddAttribute(10, "data-dismiss", "modal");
            builder.AddAttribute(11, "aria-label", "Close");
            builder.AddMarkupContent(12, "<span aria-hidden=\"true\">&times;</span>");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(13, "\r\n\r\n");
            builder.OpenComponent<SpinnerOverlay>(14);
            // IsVisible is read once per render, so the overlay only sees a new IsLoading when
            // this component renders again, for example after Load's task finishes.
            builder.AddAttribute(15, "IsVisible", ViewModel.IsLoading);
            // The form is passed as the overlay's child content, so the overlay places it rather
            // than this method.
            builder.AddAttribute(16, "ChildContent", new RenderFragment(this.RenderForm));
            builder.CloseComponent();
        }

        private void RenderForm(RenderTreeBuilder builder)
        {
            builder.OpenComponent<EditForm>(17);
            builder.AddAttribute(18, "Model", (object)ViewModel);
            // EditForm calls Save only when validating the EditContext produces no messages; an
            // invalid submit only shows the messages.
            builder.AddAttribute(19, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, new Func<Task>(ViewModel.Save)));
            // The EditContext argument is ignored; the body reads fields from ViewModel directly,
            // which matches what the form validates because the same object is its Model.
            builder.AddAttribute(20, "ChildContent", new RenderFragment<EditContext>(context => new RenderFragment(this.RenderFormBody)));
            builder.CloseComponent();
        }

        /// <summary>
        /// DataAnnotationsValidator sits inside the EditForm so it picks up the cascaded
        /// EditContext and checks the view model's data-annotation attributes on submit.
        /// </summary>
        private void RenderFormBody(RenderTreeBuilder builder)
        {
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "modal-body");
            builder.OpenComponent<DataAnnotationsValidator>(23);
            builder.CloseComponent();
            builder.AddMarkupContent(24, "\r\n            ");
            builder.OpenComponent<ValidationSummary>(25);
            builder.CloseComponent();
            builder.AddMarkupContent(26, "\r\n\r\n            ");

            builder.OpenElement(27, "div");
            builder.AddAttribute(28, "class", "form-group");
            builder.OpenComponent<MudDatePicker>(29);
            builder.AddAttribute(30, "Label", "Revision Date");
            builder.AddAttribute(31, "DateFormat", "dd/MMM/yyyy");
            builder.AddAttribute(32, "Placeholder", "ex. 16/Sep/2024");
            builder.AddAttribute(33, "Date", (object)ViewModel.RevisionDT);
            // Date and DateChanged form a manual two-way binding on RevisionDT, typed DateTime? to
            // match the picker's nullable value.
            builder.AddAttribute(34, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => ViewModel.RevisionDT = value));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(35, "            \r\n            ");

            builder.OpenElement(36, "div");
            builder.AddAttribute(37, "class", "form-group");
            builder.OpenElement(38, "label");
            builder.AddAttribute(39, "for", ViewModel.RevisedBy);
            builder.AddContent(40, "Revised By");
            builder.CloseElement();
            builder.AddMarkupContent(41, "\r\n                ");
            builder.OpenComponent<InputText>(42);
            builder.AddAttribute(43, "class", "form-control");
            builder.AddAttribute(44, "Value", ViewModel.RevisedBy);
            builder.AddAttribute(45, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ViewModel.RevisedBy = value));
            // InputBase requires ValueExpression to identify the bound field; without it the input
            // throws when it initializes, and validation messages could not be tied to RevisedBy.
            builder.AddAttribute(46, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.RevisedBy));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(47, "\r\n            ");

            builder.OpenElement(48, "div");
            builder.AddAttribute(49, "class", "form-check");
            builder.OpenComponent<InputCheckbox>(50);
            builder.AddAttribute(51, "class", "form-check-input");
            builder.AddAttribute(52, "Value", (object)ViewModel.IsSystem);
            builder.AddAttribute(53, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => ViewModel.IsSystem = value));
            // As with the text box, the expression names IsSystem as the field this checkbox edits
            // and validates.
            builder.AddAttribute(54, "ValueExpression", (Expression<Func<bool>>)(() => ViewModel.IsSystem));
            builder.CloseComponent();
            builder.AddMarkupContent(55, "\r\n                ");
            builder.AddMarkupContent(56, "<label class=\"form-check-label\">Is System?</label>");
            builder.CloseElement();
            builder.AddMarkupContent(57, "\r\n            ");

            builder.OpenElement(58, "div");
            builder.AddAttribute(59, "class", "form-group");
            builder.OpenElement(60, "label");
            builder.AddAttribute(61, "for", ViewModel.Notes);
            builder.AddContent(62, "Notes");
            builder.CloseElement();
            builder.AddMarkupContent(63, "\r\n                ");
            builder.OpenComponent<InputTextArea>(64);
            builder.AddAttribute(65, "class", "form-control");
            builder.AddAttribute(66, "Value", ViewModel.Notes);
            builder.AddAttribute(67, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ViewModel.Notes = value));
            // The expression ties validation for this text area to Notes.
            builder.AddAttribute(68, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Notes));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(69, "\r\n\r\n        ");

            builder.OpenElement(70, "div");
            builder.AddAttribute(71, "class", "modal-footer");
            // OK is a submit button inside the EditForm, so clicking it runs validation and then,
            // if valid, Save.
            builder.AddMarkupContent(72, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>\r\n            ");
            builder.OpenElement(73, "button");
            builder.AddAttribute(74, "type", "button");
            builder.AddAttribute(75, "class", "btn btn-secondary");
            // Cancel is type=button so it never submits the form; it only calls Close, leaving any
            // edits unsaved by this component.
            builder.AddAttribute(76, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(ViewModel.Close)));
            builder.AddContent(77, "Cancel");
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
