/*
 * Pairs a required command with an icon CSS class that defaults to "oi-flash".
 */
using System;

namespace Callisto.AspNetCore.Components;

public class CommandItem : ICommandItem
{
    public CommandItem(ICommand command)
    {
        Command = command ?? throw new ArgumentNullException(nameof(command));
    }

    public ICommand Command { get; private set; }

    public string IconCssClass { get; set; } = "oi-flash";
}
