/*
 * Table row model for a tool product together with its version strings. Edit opens the same Upsert
 * modal as the plain tool summary. This row holds only ToolProductID, so the product and version
 * IDs come from the caller.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionToolVersion;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductTool;

public class SummaryWithDetailsViewModel : ITableViewModel
{
    private readonly IModalService modalService;

    public int ToolProductID { get; set; }

    public string? Name { get; set; }

    /// <summary>
    /// Starts as an empty list so the view can enumerate it before any versions are assigned.
    /// </summary>
    public ICollection<string> Versions { get; set; } = new List<string>();

    public bool ShowChildContent { get; set; }

    public SummaryWithDetailsViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    /// <summary>
    /// "ProductID" and "ProductVersionID" are literals because this class has no such properties to
    /// take nameof from; they match the keys the plain tool summary sends. A null Name yields the
    /// title "Edit Tool Versions for .".
    /// </summary>
    public async Task<ModalResult> Edit(int productID, int productVersionID)
    {
        return (await modalService
            .Show<Upsert>(
                $"Edit Tool Versions for {Name}.",
                new Dictionary<string, object>
                {
                    { "ProductID", productID },
                    { "ProductVersionID", productVersionID },
                    { nameof(ToolProductID), ToolProductID }
                }))
            .Result;
    }
}
