/*
 * Table row model for a product version's tool. Edit opens the Upsert component in a modal titled
 * "Edit Tool Versions" and passes it the three IDs this row holds.
 */
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionToolVersion;
using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductTool;

public class SummaryViewModel : ITableViewModel
{
    private readonly IModalService modalService;

    public int ProductID { get; set; }

    public int ProductVersionID { get; set; }

    public int ToolProductID { get; set; }

    public string? Name { get; set; }

    public bool ShowChildContent { get; set; }

    public SummaryViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    /// <summary>
    /// The parameter keys come from nameof, so they read "ProductID", "ProductVersionID" and
    /// "ToolProductID"; renaming a property changes the key the modal receives. The method awaits
    /// Show and returns the Result of what it yields.
    /// </summary>
    public async Task<ModalResult> Edit()
    {
        return (await modalService
            .Show<Upsert>(
                "Edit Tool Versions",
                new Dictionary<string, object>
                {
                    { nameof(ProductID), ProductID },
                    { nameof(ProductVersionID), ProductVersionID },
                    { nameof(ToolProductID), ToolProductID }
                }))
            .Result;
    }
}
