/*
 * Represents one product row in a table and lets that row edit itself. Edit opens the Update modal
 * with this row's ProductID. On an Ok result carrying a product DetailsModel, it maps the returned
 * data back onto this same instance, so the row updates in place without touching the parent list.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.Product;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product;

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
        // The parameter key comes from nameof, so it matches the Update component's ProductID
        // property.
        var modalResponse = await this.modalService.Show<Update>("Edit Product", new Dictionary<string, object>
        {
            [nameof(Update.ProductID)] = this.ProductID,
        });

        if (modalResponse.Result == ModalResult.Ok)
        {
            if (modalResponse.Data is Shared.Model.Products.Product.DetailsModel product)
            {
                // Writes the updated product into this row rather than creating a new one. A
                // non-Ok result or an unexpected payload leaves the row unchanged.
                product.ToSummaryViewModel(
                    vm: this,
                    this.modalService);
            }
        }
    }

    #endregion Methods

    #region Properties

    public int ProductID { get; set; }

    public string? Name { get; set; }

    public bool IsToolGroup { get; set; }

    public string? ProductTypeName { get; set; }

    /// <summary>
    /// ShowChildContent is part of the table row contract. Nothing in this class reads or sets it.
    /// </summary>
    public bool ShowChildContent { get; set; }

    #endregion Properties
}
