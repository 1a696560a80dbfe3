/*
 * Contract for a table view model exposing a settable child-content visibility flag.
 */
namespace Callisto.AspNetCore.Components.Blazor;

public interface ITableViewModel
{
    bool ShowChildContent { get; set; }
}
