/*
 * Severity of a toast. Error is an alias of Danger.
 */
namespace Callisto.AspNetCore.Components.Blazor;

public enum ToastLevel
{
    Info,
    Success,
    Warning,
    Danger,
    Error = Danger
}
