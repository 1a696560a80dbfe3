/*
 * One select option: its value, display text and selected flag.
 */
namespace Callisto.AspNetCore.Components.ViewModels;

public class SelectOptionViewModel
{
    public string Value { get; set; }

    public string Text { get; set; }

    public bool IsSelected { get; set; }
}
