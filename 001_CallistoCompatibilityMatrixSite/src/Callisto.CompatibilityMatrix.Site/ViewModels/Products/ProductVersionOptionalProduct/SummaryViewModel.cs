/*
 * Represents one row of a product version's optional product table and opens its edit dialog. Edit
 * packs the row's three IDs into a parameter dictionary, shows the Update component in a modal
 * titled "Edit Optional Product", waits for it to close and returns its result.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionOptionalProduct;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.OptionalProduct;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionOptionalProduct;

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
            ["ProductVersionOptionalProductID"] = ProductVersionOptionalProductID
        };

        var result = await modalService.Show<Update>("Edit Optional Product", parameters);

        #endregion

        // Callers get only the ModalResult of the closed dialog.
        return result.Result;
    }

    #endregion

    #region Properties

    public int ProductID { get; set; }

    public int ProductVersionID { get; set; }

    public int ProductVersionOptionalProductID { get; set; }

    public Config.OptionalProduct.SummaryViewModel OptionalProduct { get; set; }

    public bool ShowChildContent { get; set; }

    #endregion
}
