/*
 * Contract for an asynchronous action; callers await the Task that Execute returns.
 */
using System.Threading.Tasks;

namespace Callisto.AspNetCore.Components;

public interface ICommand
{
    Task Execute();
}
