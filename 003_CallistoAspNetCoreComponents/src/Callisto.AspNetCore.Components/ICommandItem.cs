/*
 * Contract pairing a read-only ICommand with a settable icon CSS class string.
 */
namespace Callisto.AspNetCore.Components;

public interface ICommandItem
{
    ICommand Command { get; }

    string IconCssClass { get; set; }
}
