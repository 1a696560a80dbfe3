/*
 * Contract for components shown in a modal: they expose a settable Title.
 */
namespace Callisto.AspNetCore.Components.Blazor;

public interface IModalContent
{
    string Title { get; set; }
}
