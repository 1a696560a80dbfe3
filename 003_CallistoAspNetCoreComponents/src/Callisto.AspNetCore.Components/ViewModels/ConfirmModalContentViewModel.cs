/*
 * Converts a confirmation choice into closing the modal: OnResult wraps the result in a
 * ModalResponse and passes it to the modal service's Close.
 */
using System;
using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.AspNetCore.Components.ViewModels;

public class ConfirmModalContentViewModel
{
    private readonly IModalService modalService;

    public ConfirmModalContentViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    public void OnResult(ModalResult result)
    {
        modalService.Close(new ModalResponse(result));
    }
}
