/*
 * Shows a single toast notification raised through the injected toast service and hides it after
 * five seconds. ShowToast restarts the timer, fills in the text and styling from the options, and
 * re-renders. When the timer elapses, HideToast runs on the renderer's context. Hovering stops the
 * countdown, so the toast then stays until its close link is clicked or another toast restarts the
 * timer. Dispose unsubscribes from the service and disposes the timer.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.AspNetCore.Components.Blazor;

public class ToastContainer : ComponentBase, IDisposable
{
    [Inject]
    private IToastService ToastService { get; set; } = default!;

    /// <summary>
    /// Interval is 5000 ms, and the timer is started only in ShowToast.
    /// </summary>
    private readonly System.Timers.Timer closeTimer = new System.Timers.Timer(5000);

    protected override void OnInitialized()
    {
        closeTimer.Elapsed += CloseTimer_Elapsed;
        ToastService.OnShow += ToastService_OnShow;
    }

    private void OnMouseOver()
    {
        closeTimer?.Stop();
    }

    private void OnClose()
    {
        IsVisible = false;
    }

    /// <summary>
    /// Elapsed fires on a thread-pool thread, so the hide is marshalled through InvokeAsync onto
    /// the component's dispatcher before state changes and StateHasChanged run.
    /// </summary>
    private void CloseTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
        _ = InvokeAsync(HideToast);
    }

    private void ToastService_OnShow(ToastOptions options)
    {
        ShowToast(options);
    }

    private void ShowToast(ToastOptions options)
    {
        // Stopping before starting resets the countdown, so a new toast always gets a full five
        // seconds even when one is already showing.
        closeTimer.Stop();
        closeTimer.Start();

        // Title is capped at 20 characters and message at 100, each plus "..." when cut. A
        // 30-character title shows as its first 20 characters followed by "...".
        Title = options.Title.TruncateWithEllipse(20);
        Message = options.Message.TruncateWithEllipse(100);
        BackgroundCssClass = ToastLevelToBackgroundCssClass(options.ToastLevel);
        IconCssClass = ToastLevelToIconCssClass(options.ToastLevel);

        IsVisible = true;

        StateHasChanged();
    }

    private void HideToast()
    {
        // The timer is stopped here because by default it keeps firing every interval.
        closeTimer.Stop();
        IsVisible = false;

        StateHasChanged();
    }

    private string ToastLevelToBackgroundCssClass(ToastLevel toastLevel)
    {
        // Any level not in the table falls back to the info background.
        var bgClassTable = new Dictionary<ToastLevel, string>
        {
            { ToastLevel.Info, "bg-info" },
            { ToastLevel.Warning, "bg-warning" },
            { ToastLevel.Danger, "bg-danger" },
            { ToastLevel.Success, "bg-success" }
        };

        if (bgClassTable.TryGetValue(toastLevel, out var bgClass))
            return bgClass;

        return "bg-info";
    }

    private string ToastLevelToIconCssClass(ToastLevel toastLevel)
    {
        // Values are icon name suffixes that the render joins onto "oi oi-", so Danger yields "oi
        // oi-x".
        var iconClassTable = new Dictionary<ToastLevel, string>
        {
            { ToastLevel.Info, "info" },
            { ToastLevel.Warning, "warning" },
            { ToastLevel.Danger, "x" },
            { ToastLevel.Success, "check" }
        };

        if (iconClassTable.TryGetValue(toastLevel, out var iconClass))
            return iconClass;

        return "info";
    }

    public void Dispose()
    {
        ToastService.OnShow -= ToastService_OnShow;
        closeTimer.Dispose();
    }

    private string Title { get; set; }

    private string Message { get; set; }

    private string BackgroundCssClass { get; set; }

    private string IconCssClass { get; set; }

    private bool IsVisible { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        // The toast element always exists, and visibility is switched only by the toast-visible
        // class.
        builder.AddAttribute(1, "class", "toast " + (IsVisible ? "toast-visible" : null) + " " + BackgroundCssClass);
        builder.AddAttribute(2, "onmouseover", EventCallback.Factory.Create<MouseEventArgs>(this, OnMouseOver));

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "toast-icon");
        builder.OpenElement(5, "i");
        builder.AddAttribute(6, "class", "oi oi-" + IconCssClass);
        builder.AddAttribute(7, "aria-hidden", "true");
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "toast-body");
        builder.OpenElement(10, "h5");
        builder.AddContent(11, Title);
        builder.CloseElement();
        builder.OpenElement(12, "p");
        builder.AddContent(13, Message);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "class", "toast-close");
        builder.OpenElement(16, "a");
        builder.AddAttribute(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClose));
        builder.AddMarkupContent(18, "<i class=\"oi oi-x\"></i>");
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
    }
}
