/*
 * Wraps an asynchronous delegate as an ICommand. The delegate is required, and each Execute call
 * runs it and returns its task.
 */
using System;
using System.Threading.Tasks;

namespace Callisto.AspNetCore.Components;

public class ActionCommand : ICommand
{
    private readonly Func<Task> command;

    public ActionCommand(Func<Task> command)
    {
        this.command = command ?? throw new ArgumentNullException(nameof(command));
    }

    public Task Execute()
    {
        return command();
    }
}
