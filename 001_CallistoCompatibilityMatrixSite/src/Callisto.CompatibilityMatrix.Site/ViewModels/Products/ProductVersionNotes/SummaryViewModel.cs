/*
 * Represents one row of a product version's notes table. Edit packs the row's three IDs into a
 * parameter dictionary, shows the Update component in a modal titled "Edit Notes", and returns the
 * result once the dialog closes.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionNotes;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionNotes;

public class SummaryViewModel : ITableViewModel
{
    #region Fields

    private readonly IModalService modalService;

    #endregion

    #region Constructors

    public SummaryViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    #endregion

    #region Actions

    public async Task<ModalResult> Edit()
    {
        #region Build Modal

        // The keys are string literals and are not tied to the property names, so renaming a
        // property leaves its key unchanged.
        var parameters = new Dictionary<string, object>
        {
            ["ProductID"] = ProductID,
            ["ProductVersionID"] = ProductVersionID,
            ["ProductVersionNotesID"] = ProductVersionNotesID
        };

        var result = await modalService.Show<Update>("Edit Notes", parameters);

        #endregion

        return result.Result;
    }

    #endregion

    #region Properties

    public int ProductID { get; set; }

    public int ProductVersionID { get; set; }

    public int ProductVersionNotesID { get; set; }

    public string? Notes { get; set; }

    public bool ShowChildContent { get; set; }

    #endregion
}
