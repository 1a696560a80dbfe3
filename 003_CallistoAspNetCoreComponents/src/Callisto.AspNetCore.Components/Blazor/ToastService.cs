/*
 * Show raises OnShow with the options; with no subscriber, nothing happens.
 */
using System;

namespace Callisto.AspNetCore.Components.Blazor;

public class ToastService : IToastService
{
    public event Action<ToastOptions> OnShow;

    public void Show(ToastOptions options)
    {
        OnShow?.Invoke(options);
    }
}
