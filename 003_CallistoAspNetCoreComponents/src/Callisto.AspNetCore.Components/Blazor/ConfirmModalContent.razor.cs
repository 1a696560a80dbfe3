/*
 * Renders a Bootstrap-style confirm dialog with a header title, a body message and Yes and Cancel
 * buttons. Each button hands its ModalResult to a view model built from the injected modal
 * service.
 */
using Callisto.AspNetCore.Components.ViewModels;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.AspNetCore.Components.Blazor;

public class ConfirmModalContent : ComponentBase, IModalContent
{
    [Parameter]
    public string Title { get; set; }

    [Parameter]
    public string Message { get; set; }

    [Parameter]
    public ConfirmModalLevel ModalLevel { get; set; }

    [Inject]
    private IModalService ModalService { get; set; }

    private ConfirmModalContentViewModel ViewModel { get; set; }

    /// <summary>
    /// The view model is built here rather than in a constructor because Blazor fills injected
    /// properties such as ModalService only after construction and before OnInitialized runs.
    /// </summary>
    protected override void OnInitialized()
    {
        ViewModel = new ConfirmModalContentViewModel(ModalService);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Only Danger gets the red button. Delete and Destructive share Danger's value, so they
        // are red too, and Warning falls through to the yellow style.
        var buttonCssClass = ModalLevel == ConfirmModalLevel.Danger ? "btn btn-danger" : "btn btn-warning";

        // Sequence numbers are fixed and ascend in source order, which lets Blazor's diffing match
        // elements between renders.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "modal-header");
        builder.OpenElement(2, "h5");
        builder.AddAttribute(3, "class", "modal-title");
        builder.AddContent(4, Title);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "modal-body");
        builder.AddContent(7, Message);
        builder.CloseElement();

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "modal-footer");
        builder.OpenElement(10, "button");
        builder.AddAttribute(11, "class", buttonCssClass);
        // Yes has the same value as OK in ModalResult, so this button reports OK.
        builder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ViewModel.OnResult(ModalResult.Yes)));
        builder.AddContent(13, "Yes");
        builder.CloseElement();
        builder.OpenElement(14, "button");
        builder.AddAttribute(15, "class", "btn btn-secondary");
        builder.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ViewModel.OnResult(ModalResult.Cancel)));
        builder.AddContent(17, "Cancel");
        builder.CloseElement();
        builder.CloseElement();
    }
}
