/*
 * Picks the confirm button's style. Delete and Destructive are aliases of Danger.
 */
namespace Callisto.AspNetCore.Components.Blazor;

public enum ConfirmModalLevel
{
    Warning,
    Danger,
    Delete = Danger,
    Destructive = Danger
}
