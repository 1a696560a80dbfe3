/*
 * Shows one modal dialog at a time, driven by the injected modal service. OnInitialized subscribes
 * to the service's show and close events, and Dispose removes those handlers. A show event stores
 * the supplied fragment and re-renders. A close event clears it and re-renders.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;

namespace Callisto.AspNetCore.Components.Blazor;

public class ModalContainer : ComponentBase, IDisposable
{
    [Inject]
    private IModalService ModalService { get; set; }

    protected override void OnInitialized()
    {
        ModalService.OnShow += ModalService_OnShow;
        ModalService.OnClose += ModalService_OnClose;
    }

    private void ModalService_OnClose()
    {
        Close();
    }

    private void ModalService_OnShow(RenderFragment modalContent)
    {
        Show(modalContent);
    }

    private void Show(RenderFragment content)
    {
        // Content is set before IsVisible and StateHasChanged so that the next render already has
        // the fragment to place inside the dialog.
        Content = content;
        IsVisible = true;
        StateHasChanged();
    }

    private void Close()
    {
        Content = null;
        IsVisible = false;
        StateHasChanged();
    }

    public void Dispose()
    {
        ModalService.OnShow -= ModalService_OnShow;
        ModalService.OnClose -= ModalService_OnClose;
    }

    private bool IsVisible { get; set; }

    private RenderFragment Content { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // While hidden, the container emits no markup, so the modal wrapper exists in the page
        // only while content is shown.
        if (!IsVisible)
            return;

        builder.OpenElement(0, "div");
        // The d-block class forces the dialog to display, since no script toggles it.
        builder.AddAttribute(1, "class", "modal show d-block");
        builder.AddAttribute(2, "tabindex", "-1");
        builder.AddAttribute(3, "role", "dialog");

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "modal-dialog modal-dialog-scrollable");
        builder.AddAttribute(6, "role", "document");

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "modal-content");
        builder.AddContent(9, Content);
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }
}
