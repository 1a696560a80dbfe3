/*
 * One revision row with an edit action. Edit opens the Update component in a modal titled "Edit
 * Revision", passes the row's three IDs under keys taken from nameof, and returns the ModalResult.
 */
#nullable enable

using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRevision;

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
            { nameof(Components.Products.ProductVersionRevision.Update.ProductID), ProductID },
            { nameof(Components.Products.ProductVersionRevision.Update.ProductVersionID), ProductVersionID },
            { nameof(Components.Products.ProductVersionRevision.Update.ProductVersionRevisionID), ProductVersionRevisionID }
        };

        var result = await modalService.Show<Components.Products.ProductVersionRevision.Update>(
            "Edit Revision",
            parameters);

        // Only the result kind is returned. The updated model is not copied back into this row, so
        // a caller that wants fresh values must reload.
        var response = result.Result;

        return response;
    }

    public int ProductID { get; set; }

    public int ProductVersionID { get; set; }

    public int ProductVersionRevisionID { get; set; }

    /// <summary>
    /// new DateTime() is DateTime.MinValue until set.
    /// </summary>
    public DateTime RevisionDT { get; set; } = new DateTime();

    public string? Notes { get; set; }

    public bool ShowChildContent { get; set; }
}
