/*
 * Outcome of a modal. Every name except Cancel is an alias of OK.
 */
namespace Callisto.AspNetCore.Components.Blazor;

public enum ModalResult
{
    Cancel,
    OK,
    Ok = OK,
    Confirm = OK,
    Success = OK,
    Yes = OK,
    YES = OK,
    Delete = OK
}
