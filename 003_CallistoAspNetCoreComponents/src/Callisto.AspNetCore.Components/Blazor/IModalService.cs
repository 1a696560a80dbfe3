/*
 * Contract for a modal host. Show renders a titled IModalContent component with optional
 * parameters, and Close ends it with a response. The events signal showing and closing.
 */
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Callisto.AspNetCore.Components.Blazor;

public interface IModalService
{
    event Action<RenderFragment> OnShow;

    event Action OnClose;

    Task<ModalResponse> Show<T>(string title, Dictionary<string, object> parameters = null) where T : IModalContent, IComponent;

    void Close(ModalResponse response = null);
}
