/*
 * Renders the body of a modal dialog for adding an operating-system entry to a product version,
 * built with RenderTreeBuilder calls instead of Razor markup. When the component initializes, the
 * injected CreateViewModel is loaded with the product and version IDs. That view model is the
 * EditForm model, and every input reads from it and writes back to it. The header and a spinner
 * overlay wrap the form, and the form wraps the fields and the footer. A valid submit calls
 * ViewModel.Save, and the close and Cancel buttons call ViewModel.Close.
 */
using System.Linq.Expressions;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem;

public class Create : ComponentBase, IModalContent
{
    [Parameter]
    public string Title { get; set; }

    [Parameter]
    public int ProductID { get; set; }

    [Parameter]
    public int ProductVersionID { get; set;}
    
    [Inject]
    private CreateViewModel ViewModel { get; set; }

    /// <summary>
    /// Returning the Load task lets Blazor await it and render again once it finishes. The first
    /// render therefore shows the view model before loading has ended.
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
        // The Action cast selects the synchronous EventCallback overload. The footer Cancel button
        // uses this same Close handler.
        builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, (Action)ViewModel.Close));
        builder.AddAttribute(9, "data-dismiss", "modal");
        builder.AddAttribute(10, "aria-label", "Close");
        builder.AddMarkupContent(11, "<span aria-hidden=\"true\">&times;</span>");
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenComponent<SpinnerOverlay>(12);
        builder.AddAttribute(13, "IsVisible", ViewModel.IsLoading);
        // The form is passed in as the overlay's ChildContent, not rendered beside it, so it
        // appears inside that component.
        builder.AddAttribute(14, "ChildContent", (RenderFragment)RenderForm);
        builder.CloseComponent();
    }

    private void RenderForm(RenderTreeBuilder builder)
    {
        builder.OpenComponent<EditForm>(0);
        builder.AddAttribute(1, "Model", ViewModel);
        // EditForm calls this only after the model passes validation. The Func<Task> cast selects
        // the async overload, so Save is awaited and the component renders again afterwards.
        builder.AddAttribute(2, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, (Func<Task>)ViewModel.Save));
        // The EditContext argument is ignored, and the lambda just returns RenderFields as the
        // fragment. Each fragment method starts its sequence numbers at 0 because it builds its
        // own frame range.
        builder.AddAttribute(3, "ChildContent", (RenderFragment<EditContext>)(context => RenderFields));
        builder.CloseComponent();
    }

    private void RenderFields(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "modal-body");
        // Without this validator, OnValidSubmit would fire with no data-annotation checks, and
        // ValidationSummary would have no messages to list.
        builder.OpenComponent<DataAnnotationsValidator>(2);
        builder.CloseComponent();
        builder.OpenComponent<ValidationSummary>(3);
        builder.CloseComponent();

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "form-group");
        builder.OpenElement(6, "label");
        builder.AddAttribute(7, "for", ViewModel.OperatingSystemID);
        builder.AddContent(8, "Operating System");
        builder.CloseElement();
        builder.OpenComponent<InputSelect<int>>(9);
        builder.AddAttribute(10, "class", "form-control");
        builder.AddAttribute(11, "Value", ViewModel.OperatingSystemID);
        builder.AddAttribute(12, "ValueChanged", EventCallback.Factory.Create<int>(this, value => ViewModel.OperatingSystemID = value));
        // ValueExpression tells EditContext which model property this input edits, so it can track
        // the field state and show validation for OperatingSystemID.
        builder.AddAttribute(13, "ValueExpression", (Expression<Func<int>>)(() => ViewModel.OperatingSystemID));
        builder.AddAttribute(14, "ChildContent", (RenderFragment)RenderOperatingSystemOptions);
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(15, "div");
        builder.AddAttribute(16, "class", "form-group");
        builder.OpenElement(17, "label");
        builder.AddAttribute(18, "for", ViewModel.Notes);
        builder.AddContent(19, "Notes");
        builder.CloseElement();
        builder.OpenComponent<InputTextArea>(20);
        builder.AddAttribute(21, "class", "form-control");
        builder.AddAttribute(22, "Value", ViewModel.Notes);
        builder.AddAttribute(23, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ViewModel.Notes = value));
        builder.AddAttribute(24, "ValueExpression", (Expression<Func<string>>)(() => ViewModel.Notes));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(25, "div");
        builder.AddAttribute(26, "class", "modal-footer");
        // This submit button runs EditForm validation and then Save. The Cancel button below is
        // type "button", so it closes the dialog without submitting.
        builder.AddMarkupContent(27, "<button class=\"btn btn-primary\" type=\"submit\">OK</button>");
        builder.OpenElement(28, "button");
        builder.AddAttribute(29, "type", "button");
        builder.AddAttribute(30, "class", "btn btn-secondary");
        builder.AddAttribute(31, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, (Action)ViewModel.Close));
        builder.AddContent(32, "Cancel");
        builder.CloseElement();
        builder.CloseElement();
    }

    private void RenderOperatingSystemOptions(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<option value selected>-- Select an Operating System --</option>");
        // Sequence numbers 1 to 3 repeat on every pass because they identify positions in the
        // code, not output items, and this is what the diffing step expects.
        foreach (var option in ViewModel.SelectableOperatingSystems)
        {
            builder.OpenElement(1, "option");
            builder.AddAttribute(2, "value", option.Value);
            builder.AddContent(3, option.Text);
            builder.CloseElement();
        }
    }
}
