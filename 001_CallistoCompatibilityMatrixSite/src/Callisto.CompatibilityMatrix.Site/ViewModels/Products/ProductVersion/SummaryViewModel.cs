/*
 * Represents one product version row in a table and lets that row edit itself. Edit opens the
 * version Update modal with this row's product and version IDs. On an Ok result carrying a version
 * DetailsModel, it maps the data back onto this same instance.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion;

public class SummaryViewModel : ITableViewModel
{
    #region Fields

    private readonly IModalService modalService;

    #endregion Fields

    #region Constructor

    public SummaryViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    #endregion Constructor

    #region Methods

    public async Task Edit()
    {
        // Both keys come from nameof, so they match the Update component's parameter names.
        var modalResponse = await this.modalService.Show<Update>("Edit Version", new Dictionary<string, object>
        {
            [nameof(Update.ProductID)] = this.ProductID,
            [nameof(Update.ProductVersionID)] = this.ProductVersionID,
        });

        if (modalResponse.Result == ModalResult.Ok)
        {
            if (modalResponse.Data is Shared.Model.Products.ProductVersion.DetailsModel productVersion)
            {
                // Unlike the product row, no modal service is passed. The mapping only updates
                // this row's fields in place. Any other result or payload leaves the row
                // unchanged.
                productVersion.ToSummaryViewModel(
                    vm: this);
            }
        }
    }

    #endregion Methods

    #region Properties

    public int ProductID { get; set; }

	public int ProductVersionID { get; set; }

	public string? Version { get; set; }

	public string? Name { get; set; }

	public bool ShowChildContent { get; set; }

    /// <summary>
    /// Set by the parent's CloneVersion while a clone of this row is in progress.
    /// </summary>
    public bool IsLoading { get; set; }

    #endregion Properties
}
