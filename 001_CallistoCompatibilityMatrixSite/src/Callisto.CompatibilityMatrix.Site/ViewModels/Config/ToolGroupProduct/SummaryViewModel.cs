/*
 * Table row for one member of a tool group, linking a product ID to a tool product; its Edit does
 * nothing and completes at once.
 */
using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ToolGroupProduct;

public class SummaryViewModel : ITableViewModel
{
    public int ProductID { get; set; }

    public int ToolProductID { get; set; }
    
    public Products.Product.SummaryViewModel? ToolProduct { get; set; }

    public bool ShowChildContent { get; set; }

    public Task Edit()
    {
        return Task.CompletedTask;
    }
}
