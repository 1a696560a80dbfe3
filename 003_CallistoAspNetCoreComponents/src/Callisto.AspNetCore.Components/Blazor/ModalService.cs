/*
 * Shows a modal by building a RenderFragment for component T and passing it to OnShow subscribers,
 * then returns a task that Close later completes. Close raises OnClose, then completes that task
 * with the given response, or with a Cancel response when none is given. One completion source is
 * kept, so each Show replaces the one before it.
 */
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Callisto.AspNetCore.Components.Blazor;

public class ModalService : IModalService
{
    public event Action<RenderFragment> OnShow;
    public event Action OnClose;

    private TaskCompletionSource<ModalResponse> taskCompletionSource;

    public Task<ModalResponse> Show<T>(string title, Dictionary<string, object> additionalAttributes = null) where T : IModalContent, IComponent
    {
        taskCompletionSource = new TaskCompletionSource<ModalResponse>();

        var content = new RenderFragment(x =>
        {
            var sequence = 1;
            x.OpenComponent(sequence, typeof(T));
            // Title is set first from the title argument and shares sequence number 1 with the
            // opened component.
            x.AddAttribute(sequence, nameof(IModalContent.Title), title);

            if (additionalAttributes is not null)
            {
                foreach (var attribute in additionalAttributes)
                {
                    x.AddAttribute(sequence, attribute.Key, attribute.Value);
                    sequence++;
                }
            }
            x.CloseComponent();
        });

        OnShow?.Invoke(content);
        return taskCompletionSource.Task;
    }

    public void Close(ModalResponse response = null)
    {
        OnClose?.Invoke();

        if (response is null)
        {
            taskCompletionSource.SetResult(new ModalResponse(ModalResult.Cancel));
            return;
        }

        taskCompletionSource.SetResult(response);
    }
}
