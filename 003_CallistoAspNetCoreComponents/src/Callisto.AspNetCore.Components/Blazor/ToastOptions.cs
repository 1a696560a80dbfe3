/*
 * Carries the title, message and level for one toast.
 */
namespace Callisto.AspNetCore.Components.Blazor;

public class ToastOptions
{
    public string Title { get; set; }

    public string Message { get; set; }

    public ToastLevel ToastLevel { get; set; }
}
