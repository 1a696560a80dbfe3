/*
 * Renders a modal form for editing an existing operating system's Name and SortOrder. On
 * initialisation, the injected UpdateViewModel is loaded with the ID parameter. The form binds
 * directly to the view model, so edits change it before OK is pressed. OK goes through
 * data-annotation validation and calls ViewModel.Save only when validation passes, while the cross
 * and Cancel call ViewModel.Close. IsLoading feeds the SpinnerOverlay around the form.
 */
using Callisto.AspNetCore.Components.Blazor;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.OperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.OperatingSystem
{
    public class Update : ComponentBase, IModalContent
    {
        [Parameter] public string Title { get; set; }
        [Parameter] public int ID { get; set; }

        /// <summary>
        /// Runs once per instance, so ID must already be set when the modal opens; changing it
        /// later does not reload Name or SortOrder.
        /// </summary>
        protected override Task OnInitializedAsync() => ViewModel.Load(ID);

        [Inject] private UpdateViewModel ViewModel { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals so frames match between renders; new markup
            // needs fresh, increasing numbers and must not reuse existing ones.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-header");
            builder.OpenElement(2, "h5");
            builder.AddAttribute(3, "class", "modal-title");
            builder.AddContent(4, Title);
            builder.CloseElement();
            builder.OpenElement(5, "button");
            builder.AddAttribute(6, "type", "button");
            builder.AddAttribute(7, "class", "close");
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
            builder.AddAttribute(9, "data-dismiss", "modal");
            builder.AddAttribute(10, "aria-label", "Close");
            builder.AddMarkupContent(11, "<span aria-hidden=\"true\">&times;</span>");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenComponent<SpinnerOverlay>(12);
            builder.AddAttribute(13, "IsVisible", ViewModel.IsLoading);
            builder.AddAttribute(14, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<EditForm>(15);
                content.AddAttribute(16, "Model", ViewModel);
                // Save runs only when the DataAnnotationsValidator finds no errors on the view
                // model; otherwise the messages appear in the ValidationSummary and the modal
                // stays open.
                content.AddAttribute(17, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, ViewModel.Save));
                content.AddAttribute(18, "ChildContent", (RenderFragment<EditContext>)(context => form =>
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
                    // This writes each edit straight into the view model, and the ValueExpression
                    // below names the field so the EditContext can attach validation messages and
                    // field state to Name.
                    form.AddAttribute(31, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => { ViewModel.Name = value; }));
                    form.AddAttribute(32, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Name));
                    form.CloseComponent();
                    form.CloseElement();

                    form.OpenElement(33, "div");
                    form.AddAttribute(34, "class", "form-group");
                    form.OpenElement(35, "label");
                    form.AddAttribute(36, "for", ViewModel.SortOrder);
                    form.AddContent(37, "SortOrder");
                    form.CloseElement();
                    // InputNumber parses the typed text. If the text is not an integer, for
                    // example "abc", it records a parse error in the EditContext and skips
                    // ValueChanged, so SortOrder keeps its previous value and the submit is
                    // blocked.
                    form.OpenComponent<InputNumber<int>>(38);
                    form.AddAttribute(39, "class", "form-control");
                    form.AddAttribute(40, "Value", ViewModel.SortOrder);
                    form.AddAttribute(41, "ValueChanged", EventCallback.Factory.Create<int>(this, (int value) => { ViewModel.SortOrder = value; }));
                    form.AddAttribute(42, "ValueExpression", (Expression<Func<int>>)(() => ViewModel.SortOrder));
                    form.CloseComponent();
                    form.CloseElement();
                    form.CloseElement();

                    form.OpenElement(43, "div");
                    form.AddAttribute(44, "class", "modal-footer");
                    // The submit-type button triggers EditForm's validation and then
                    // OnValidSubmit.
                    form.AddMarkupContent(45, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>");
                    form.OpenElement(46, "button");
                    form.AddAttribute(47, "type", "button");
                    form.AddAttribute(48, "class", "btn btn-secondary");
                    // Cancel is a plain button, so it closes through the view model without
                    // submitting or validating the form.
                    form.AddAttribute(49, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
                    form.AddContent(50, "Cancel");
                    form.CloseElement();
                    form.CloseElement();
                }));
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
