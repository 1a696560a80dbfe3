/*
 * Renders a modal dialog for creating a mobile requirement. The dialog has a header showing Title
 * and a close button, then a spinner overlay around a validated form with one text input bound
 * two-way to the injected CreateViewModel's Name. All state lives in the view model: rendering
 * reads IsLoading and Name, the close and Cancel buttons call Close, and a valid submit calls
 * Save. Initialization starts Load. If that task is still pending, a first render happens while it
 * runs, and the component renders again once it completes.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.MobileRequirement;

/// <summary>
/// The render tree is built by hand instead of from markup, so any layout change is made in
/// BuildRenderTree.
/// </summary>
public class Create : ComponentBase, IModalContent
{
    #region Properties (1)

    /// <summary>
    /// Shown verbatim as the modal heading text.
    /// </summary>
    [Parameter]
    public string Title { get; set; }

    #endregion Properties

    #region Methods (2)

    /// <summary>
    /// Each frame's sequence number is a fixed literal that the renderer uses to match frames
    /// between renders. New frames need fresh literals, and none may be computed at run time.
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
        // Passing this as the receiver makes the component re-render after Close returns or its
        // task completes.
        builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
        builder.AddAttribute(10, "data-dismiss", "modal");
        builder.AddAttribute(11, "aria-label", "Close");
        builder.AddMarkupContent(12, "<span aria-hidden=\"true\">&times;</span>");
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(13, "\r\n\r\n");
        builder.OpenComponent<SpinnerOverlay>(14);
        // Read on every render, so the overlay follows the view model's IsLoading as of the latest
        // render.
        builder.AddAttribute(15, "IsVisible", ViewModel.IsLoading);
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(contentBuilder =>
        {
            contentBuilder.OpenComponent<EditForm>(17);
            // The view model itself is the form model, so data-annotation attributes on its
            // properties drive DataAnnotationsValidator and ValidationSummary.
            contentBuilder.AddAttribute(18, "Model", (object)ViewModel);
            // Save runs only when validation succeeds; an invalid submit shows the summary
            // instead.
            contentBuilder.AddAttribute(19, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, ViewModel.Save));
            contentBuilder.AddAttribute(20, "ChildContent", (RenderFragment<EditContext>)(context => formBuilder =>
            {
                formBuilder.OpenElement(21, "div");
                formBuilder.AddAttribute(22, "class", "modal-body");
                formBuilder.OpenComponent<DataAnnotationsValidator>(23);
                formBuilder.CloseComponent();
                formBuilder.AddMarkupContent(24, "\r\n            ");
                formBuilder.OpenComponent<ValidationSummary>(25);
                formBuilder.CloseComponent();
                formBuilder.AddMarkupContent(26, "\r\n\r\n            ");
                formBuilder.OpenElement(27, "div");
                formBuilder.AddAttribute(28, "class", "form-group");
                formBuilder.OpenElement(29, "label");
                formBuilder.AddAttribute(30, "for", ViewModel.Name);
                formBuilder.AddContent(31, "Name");
                formBuilder.CloseElement();
                formBuilder.AddMarkupContent(32, "\r\n                ");
                formBuilder.OpenComponent<InputText>(33);
                formBuilder.AddAttribute(34, "class", (object)"form-control");
                formBuilder.AddAttribute(35, "Value", (object)ViewModel.Name);
                // Writes the typed text straight into the view model. The re-render that follows
                // feeds the new Name back through Value.
                formBuilder.AddAttribute(36, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ViewModel.Name = value));
                // Identifies the bound field for the EditContext, so validation messages and field
                // state attach to Name. InputText will not render without it.
                formBuilder.AddAttribute(37, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Name));
                formBuilder.CloseComponent();
                formBuilder.CloseElement();
                formBuilder.CloseElement();
                formBuilder.AddMarkupContent(38, "\r\n\r\n        ");
                formBuilder.OpenElement(39, "div");
                formBuilder.AddAttribute(40, "class", "modal-footer");
                // The OK button is plain markup with type submit, so clicking it submits the
                // EditForm rather than calling a handler directly.
                formBuilder.AddMarkupContent(41, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>\r\n            ");
                formBuilder.OpenElement(42, "button");
                formBuilder.AddAttribute(43, "type", "button");
                formBuilder.AddAttribute(44, "class", "btn btn-secondary");
                // Cancel behaves like the header's close button and calls the same Close method.
                formBuilder.AddAttribute(45, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
                formBuilder.AddContent(46, "Cancel");
                formBuilder.CloseElement();
                formBuilder.CloseElement();
            }));
            contentBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    protected override Task OnInitializedAsync()
    {
        return ViewModel.Load();
    }

    #endregion Methods

    #region Injected Services (1)

    /// <summary>
    /// Filled by dependency injection when the component is created, before OnInitializedAsync uses
    /// it.
    /// </summary>
    [Inject]
    private ViewModels.Config.MobileRequirement.CreateViewModel ViewModel { get; set; }

    #endregion Injected Services
}
