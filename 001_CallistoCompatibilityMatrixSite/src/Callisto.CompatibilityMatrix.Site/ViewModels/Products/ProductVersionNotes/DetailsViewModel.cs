/*
 * Fetches one notes entry of a product version for read-only display. Load awaits Get with the
 * three IDs and passes the response, the product ID and this instance to the mapping helper as its
 * target.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using System.Runtime.CompilerServices;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionNotes;

internal class DetailsViewModel
{
    #region Fields

    private readonly IServiceFactory serviceFactory;

    #endregion

    #region Constructors

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    #endregion

    #region Actions

    public async Task Load(int productID, int productVersionID, int productVersionNotesID)
    {
        try
        {
            // The flag is cleared in finally, so it resets even when Get or the mapping throws.
            // The exception still reaches the caller.
            IsLoading = true;

            var response = await serviceFactory.CreateProductVersionNotesService().Get(productID, productVersionID, productVersionNotesID);

            MappingExtensions.ToDetailsViewModel(response, productID, this);
        }
        finally
        {
            IsLoading = false;
        }
    }

    #endregion

    #region Properties

    public int ProductID { get; set; }

    public int ProductVersionID { get; set; }

    public int ProductVersionNotesID { get; set; }

    public string? Notes { get; set; }

    public int SortOrder { get; set; }

    public bool IsLoading { get; private set; }

    #endregion
}
