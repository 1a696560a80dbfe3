/*
 * Contract: Show takes ToastOptions, and OnShow subscribers receive ToastOptions.
 */
using System;

namespace Callisto.AspNetCore.Components.Blazor;

public interface IToastService
{
    event Action<ToastOptions> OnShow;

    void Show(ToastOptions options);
}
