/*
 * Renders a modal dialog for entering a new Dbms entry. It has a header showing Title with a close
 * button, then an edit form bound to an injected CreateViewModel, all inside a SpinnerOverlay
 * driven by ViewModel.IsLoading. Initialization starts ViewModel.Load. The Name text box writes
 * each edit back into ViewModel.Name, and the form calls ViewModel.Save only after data
 * annotations validation passes. The header close button and Cancel both call ViewModel.Close, and
 * every callback uses this component as its receiver, so it re-renders once a handler finishes.
 */
namespace Callisto.CompatibilityMatrix.Site.Components.Config.Dbms;

using System.Linq.Expressions;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.Dbms;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

public class Create : ComponentBase, IModalContent
{
    /// <summary>
    /// The integer passed with each frame is a sequence number that the Blazor diff uses to match
    /// frames between renders; the numbers must stay fixed per call site and rise in source order,
    /// so reusing or shuffling them would upset diffing of this tree.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "modal-header");
        builder.OpenElement(2, "h5");
        builder.AddAttribute(3, "class", "modal-title");
        // A null Title renders no text, leaving the heading empty.
        builder.AddContent(4, Title);
        builder.CloseElement();
        builder.AddMarkupContent(5, "\r\n    ");
        builder.OpenElement(6, "button");
        builder.AddAttribute(7, "type", "button");
        builder.AddAttribute(8, "class", "close");
        // Creating the callback with this as receiver makes ComponentBase re-render this component
        // after Close completes; data-dismiss below is the Bootstrap attribute for dismissing the
        // enclosing modal.
        builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
        builder.AddAttribute(10, "data-dismiss", "modal");
        builder.AddAttribute(11, "aria-label", "Close");
        // The multiplication-sign glyph is hidden from screen readers, which use the aria-label
        // Close instead.
        builder.AddMarkupContent(12, "<span aria-hidden=\"true\">&times;</span>");
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(13, "\r\n\r\n");
        builder.OpenComponent<SpinnerOverlay>(14);
        // IsVisible is read at each render, so the overlay follows ViewModel.IsLoading only as
        // often as the component re-renders, such as after Load or an event handler completes.
        builder.AddAttribute(15, "IsVisible", ViewModel.IsLoading);
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(overlay =>
        {
            overlay.OpenComponent<EditForm>(17);
            // The EditForm builds its EditContext over the view model itself, so validation
            // attributes on CreateViewModel decide whether a submit counts as valid.
            overlay.AddAttribute(18, "Model", ViewModel);
            // Save runs only when validation succeeds; an invalid submit shows messages in the
            // ValidationSummary and never reaches the view model.
            overlay.AddAttribute(19, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, ViewModel.Save));
            overlay.AddAttribute(20, "ChildContent", (RenderFragment<EditContext>)(context => form =>
            {
                form.OpenElement(21, "div");
                form.AddAttribute(22, "class", "modal-body");
                form.OpenComponent<DataAnnotationsValidator>(23);
                form.CloseComponent();
                form.AddMarkupContent(24, "\r\n            ");
                form.OpenComponent<ValidationSummary>(25);
                form.CloseComponent();
                form.AddMarkupContent(26, "\r\n\r\n            ");
                form.OpenElement(27, "div");
                form.AddAttribute(28, "class", "form-group");
                form.OpenElement(29, "label");
                form.AddAttribute(30, "for", ViewModel.Name);
                form.AddContent(31, "Name");
                form.CloseElement();
                form.AddMarkupContent(32, "\r\n                ");
                form.OpenComponent<InputText>(33);
                form.AddAttribute(34, "class", "form-control");
                form.AddAttribute(35, "Value", ViewModel.Name);
                // ValueChanged stores each edit into ViewModel.Name, while InputText needs
                // ValueExpression to identify the field for its validation state and throws
                // without it.
                form.AddAttribute(36, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => ViewModel.Name = value));
                form.AddAttribute(37, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Name));
                form.CloseComponent();
                form.CloseElement();
                form.CloseElement();
                form.AddMarkupContent(38, "\r\n\r\n        ");
                form.OpenElement(39, "div");
                form.AddAttribute(40, "class", "modal-footer");
                // The OK button is a submit button inside the EditForm, so it triggers validation
                // and then Save; Cancel below is type button so it closes without submitting.
                form.AddMarkupContent(41, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>\r\n            ");
                form.OpenElement(42, "button");
                form.AddAttribute(43, "type", "button");
                form.AddAttribute(44, "class", "btn btn-secondary");
                form.AddAttribute(45, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
                form.AddContent(46, "Cancel");
                form.CloseElement();
                form.CloseElement();
            }));
            overlay.CloseComponent();
        }));
        builder.CloseComponent();
    }

    [Parameter]
    public string? Title { get; set; }

    /// <summary>
    /// ComponentBase renders once while this task is still running and again when it completes,
    /// giving the overlay a chance to show the loading state.
    /// </summary>
    protected override Task OnInitializedAsync() => ViewModel.Load();

    /// <summary>
    /// Set by dependency injection when the component is created, before OnInitializedAsync runs;
    /// default! only silences the nullable warning.
    /// </summary>
    [Inject]
    private CreateViewModel ViewModel { get; set; } = default!;
}
