/*
 * Represents one row of a product version's network table and opens the edit dialog for it. Edit
 * packs the row's three IDs into a parameter dictionary, shows the Update component in a modal
 * titled "Edit Network", waits for it to close and returns its result.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionNetwork;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.Network;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionNetwork;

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

        // The keys are string literals, so renaming one of these properties does not rename its
        // key.
        var parameters = new Dictionary<string, object>
        {
            ["ProductID"] = ProductID,
            ["ProductVersionID"] = ProductVersionID,
            ["ProductVersionNetworkID"] = ProductVersionNetworkID
        };

        var result = await modalService.Show<Update>("Edit Network", parameters);

        #endregion

        // Callers get only the ModalResult of the closed dialog.
        return result.Result;
    }

    #endregion

    #region Properties

    public int ProductID { get; set; }

    public int ProductVersionID { get; set; }

    public int ProductVersionNetworkID { get; set; }

    public Config.Network.SummaryViewModel Network { get; set; }

    public bool ShowChildContent { get; set; }

    #endregion
}
