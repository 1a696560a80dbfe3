/*
 * Renders a modal dialog for editing a mobile whitelist device's name by ID. It shows Title in a
 * header with a close button, then a spinner overlay around a validated form bound to the injected
 * UpdateViewModel. Initialization hands ID to the view model's Load, rendering reads IsLoading and
 * Name, and the buttons and a valid submit call the view model's Close and Save.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Config.MobileWhitelistDevice;

/// <summary>
/// The layout matches the mobile requirement update dialog. Only the view model type behind it
/// differs.
/// </summary>
public class Update : ComponentBase, IModalContent
{
    #region Properties (2)

    /// <summary>
    /// Heading text placed as-is in the modal's h5.
    /// </summary>
    [Parameter]
    public string Title { get; set; }

    /// <summary>
    /// Used for Load at initialization and emitted as data-id on the form. It must be set before
    /// the component initializes.
    /// </summary>
    [Parameter]
    public Guid ID { get; set; }

    #endregion Properties

    #region Methods (2)

    /// <summary>
    /// Frame sequence numbers are hard-coded so the renderer can diff each render against the
    /// previous one, and they must remain constant.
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
        // The dialog re-renders after Close completes because this is the callback receiver.
        builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
        builder.AddAttribute(10, "data-dismiss", "modal");
        builder.AddAttribute(11, "aria-label", "Close");
        builder.AddMarkupContent(12, "<span aria-hidden=\"true\">&times;</span>");
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(13, "\r\n\r\n");
        builder.OpenComponent<SpinnerOverlay>(14);
        // Evaluated per render, so the spinner shows while IsLoading is true at that moment.
        builder.AddAttribute(15, "IsVisible", ViewModel.IsLoading);
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(contentBuilder =>
        {
            contentBuilder.OpenComponent<EditForm>(17);
            // Validation rules come from data-annotation attributes on the view model, because it
            // is the form model.
            contentBuilder.AddAttribute(18, "Model", (object)ViewModel);
            // Fires only for a submit that passes validation; otherwise ValidationSummary lists
            // the errors.
            contentBuilder.AddAttribute(19, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, ViewModel.Save));
            // Not an EditForm parameter, so EditForm forwards it onto the form element as an
            // ordinary attribute.
            contentBuilder.AddAttribute(20, "data-id", ID);
            contentBuilder.AddAttribute(21, "ChildContent", (RenderFragment<EditContext>)(context => formBuilder =>
            {
                formBuilder.OpenElement(22, "div");
                formBuilder.AddAttribute(23, "class", "modal-body");
                formBuilder.OpenComponent<DataAnnotationsValidator>(24);
                formBuilder.CloseComponent();
                formBuilder.AddMarkupContent(25, "\r\n            ");
                formBuilder.OpenComponent<ValidationSummary>(26);
                formBuilder.CloseComponent();
                formBuilder.AddMarkupContent(27, "\r\n\r\n            ");
                formBuilder.OpenElement(28, "div");
                formBuilder.AddAttribute(29, "class", "form-group");
                formBuilder.OpenElement(30, "label");
                formBuilder.AddAttribute(31, "for", ViewModel.Name);
                formBuilder.AddContent(32, "Name");
                formBuilder.CloseElement();
                formBuilder.AddMarkupContent(33, "\r\n                ");
                formBuilder.OpenComponent<InputText>(34);
                formBuilder.AddAttribute(35, "class", (object)"form-control");
                formBuilder.AddAttribute(36, "Value", (object)ViewModel.Name);
                // Copies each edit into the view model. The following render passes it back to the
                // input through Value.
                formBuilder.AddAttribute(37, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ViewModel.Name = value));
                // Lets the EditContext identify Name as the edited field for validation; InputText
                // throws if this is missing.
                formBuilder.AddAttribute(38, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Name));
                formBuilder.CloseComponent();
                formBuilder.CloseElement();
                formBuilder.CloseElement();
                formBuilder.AddMarkupContent(39, "\r\n\r\n        ");
                formBuilder.OpenElement(40, "div");
                formBuilder.AddAttribute(41, "class", "modal-footer");
                // OK is a submit-type button in static markup, so it triggers EditForm validation
                // and then Save.
                formBuilder.AddMarkupContent(42, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>\r\n            ");
                formBuilder.OpenElement(43, "button");
                formBuilder.AddAttribute(44, "type", "button");
                formBuilder.AddAttribute(45, "class", "btn btn-secondary");
                // Cancel reuses the Close handler wired to the header's close button.
                formBuilder.AddAttribute(46, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ViewModel.Close));
                formBuilder.AddContent(47, "Cancel");
                formBuilder.CloseElement();
                formBuilder.CloseElement();
            }));
            contentBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    protected override Task OnInitializedAsync()
    {
        // Returning the task lets the framework render again when Load completes. It runs only
        // once per instance.
        return ViewModel.Load(ID);
    }

    #endregion Methods

    #region Injected Services (1)

    /// <summary>
    /// Injected by the framework when the component is constructed, before initialization.
    /// </summary>
    [Inject]
    private ViewModels.Config.MobileWhitelistDevice.UpdateViewModel ViewModel { get; set; }

    #endregion Injected Services
}
