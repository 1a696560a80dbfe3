/*
 * Binds an argument captured at construction to an asynchronous delegate. Each Execute call passes
 * that same argument.
 */
using System;
using System.Threading.Tasks;

namespace Callisto.AspNetCore.Components;

public class RelayCommand<T> : ICommand
{
    private readonly T arg;
    private readonly Func<T, Task> command;

    public RelayCommand(T arg, Func<T, Task> command)
    {
        this.arg = arg;
        this.command = command ?? throw new ArgumentNullException(nameof(command));
    }

    public Task Execute()
    {
        return command(arg);
    }
}
