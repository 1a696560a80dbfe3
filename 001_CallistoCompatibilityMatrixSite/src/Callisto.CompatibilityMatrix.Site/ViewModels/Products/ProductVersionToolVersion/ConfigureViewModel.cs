/*
 * One tool version row whose IsMember flag UpsertViewModel loads, lets the view edit and sends
 * back on Save.
 */
#nullable enable

using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionToolVersion;

public class ConfigureViewModel : ITableViewModel
{
    public int ToolProductVersionID { get; set; }
    public string? Version { get; set; }
    public bool IsMember { get; set; }
    public bool ShowChildContent { get; set; }
}
