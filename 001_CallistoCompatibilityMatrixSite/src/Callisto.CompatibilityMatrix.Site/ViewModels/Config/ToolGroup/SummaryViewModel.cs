/*
 * Table row for one tool group: the product ID that keys it, its name, its member tool products,
 * and the ITableViewModel expand flag.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.ToolGroupProduct;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ToolGroup;

public class SummaryViewModel : ITableViewModel
{
    public int ProductID { get; set; }
    public string Name { get; set; }
    public ICollection<ToolGroupProduct.SummaryViewModel> ToolProducts { get; set; } = new List<ToolGroupProduct.SummaryViewModel>();

    public bool ShowChildContent { get; set; }

    public SummaryViewModel() { }
}
