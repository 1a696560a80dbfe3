/*
 * One virtualization row with an edit action. Edit opens the virtualization Update component with
 * the row's three IDs, keyed by nameof on its properties, and returns only the ModalResult.
 */
#nullable enable

using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionVirtualization;

public class SummaryViewModel : ITableViewModel
{
    private readonly IModalService modalService;

    public SummaryViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    public async Task<ModalResult> Edit()
    {
        var parameters = new Dictionary<string, object>
        {
            { nameof(Components.Products.ProductVersionVirtualization.Update.ProductID), ProductID },
            { nameof(Components.Products.ProductVersionVirtualization.Update.ProductVersionID), ProductVersionID },
            { nameof(Components.Products.ProductVersionVirtualization.Update.ProductVersionVirtualizationID), ProductVersionVirtualizationID }
        };

        var result = await modalService.Show<Components.Products.ProductVersionVirtualization.Update>(
            "Edit Virtualization",
            parameters);

        // The updated model in the response is not read, so this row keeps its old values.
        var response = result.Result;

        return response;
    }

    public int ProductID { get; set; }

    public int ProductVersionID { get; set; }

    public int ProductVersionVirtualizationID { get; set; }

    /// <summary>
    /// Unlike the details view model, this is nullable and has no default, so code that uses it
    /// must handle null.
    /// </summary>
    public Config.Virtualization.SummaryViewModel? Virtualization { get; set; }

    public bool ShowChildContent { get; set; }
}
