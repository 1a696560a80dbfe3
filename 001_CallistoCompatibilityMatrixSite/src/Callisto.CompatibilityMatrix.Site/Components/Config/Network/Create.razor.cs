/*
 * Renders a modal dialog for entering a new network protocol: a header with the Title and a close
 * cross, then an edit form bound directly to the injected CreateViewModel. The view model is
 * loaded once when the component initialises, and its IsLoading flag is handed to the
 * SpinnerOverlay that wraps the form. Typing writes straight into ViewModel.Protocol. OK runs
 * data-annotation validation and calls ViewModel.Save only when it passes, while the cross and
 * Cancel call ViewModel.Close without validating.
 */
using Callisto.AspNetCore.Components.Blazor;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.Network;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.Network
{
    public class Create : ComponentBase, IModalContent
    {
        [Parameter] public string Title { get; set; }

        /// <summary>
        /// If Load yields, Blazor renders once while this task is still pending, so BuildRenderTree
        /// can run before the view model has been filled.
        /// </summary>
        protected override Task OnInitializedAsync() => ViewModel.Load();

        [Inject] private CreateViewModel ViewModel { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are literals fixed per call site so the renderer can match frames
            // between renders; keep them unique and increasing when adding markup.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-header");
            builder.OpenElement(2, "h5");
            builder.AddAttribute(3, "class", "modal-title");
            builder.AddContent(4, Title);
            builder.CloseElement();
            builder.OpenElement(5, "button");
            builder.AddAttribute(6, "type", "button");
            builder.AddAttribute(7, "class", "close");
            // Passing this as the receiver makes the component re-render after ViewModel.Close
            // completes.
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
                // Save runs only when the form's validators report no errors; an invalid submit
                // leaves it uncalled and lists the messages in the ValidationSummary.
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
                    form.AddAttribute(26, "for", ViewModel.Protocol);
                    form.AddContent(27, "Protocol");
                    form.CloseElement();
                    form.OpenComponent<InputText>(28);
                    form.AddAttribute(29, "class", "form-control");
                    form.AddAttribute(30, "Value", ViewModel.Protocol);
                    // Value, ValueChanged and ValueExpression are what a two-way binding expands
                    // to; the expression lets the EditContext identify the Protocol field for
                    // validation.
                    form.AddAttribute(31, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => { ViewModel.Protocol = value; }));
                    form.AddAttribute(32, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Protocol));
                    form.CloseComponent();
                    form.CloseElement();
                    form.CloseElement();

                    form.OpenElement(33, "div");
                    form.AddAttribute(34, "class", "modal-footer");
                    // A submit-type button inside the form starts EditForm's validation path
                    // rather than calling Save directly.
                    form.AddMarkupContent(35, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>");
                    form.OpenElement(36, "button");
                    form.AddAttribute(37, "type", "button");
                    form.AddAttribute(38, "class", "btn btn-secondary");
                    form.AddAttribute(39, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
                    form.AddContent(40, "Cancel");
                    form.CloseElement();
                    form.CloseElement();
                }));
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
