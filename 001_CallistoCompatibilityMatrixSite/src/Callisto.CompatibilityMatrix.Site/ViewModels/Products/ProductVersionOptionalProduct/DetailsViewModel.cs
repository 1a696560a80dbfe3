/*
 * Fetches one optional product link of a product version for read-only display. Load gets a fresh
 * service from the factory and awaits Get with the three IDs. It then passes the response, the
 * product ID and this instance to the mapping helper, which takes this object as its target.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.OptionalProduct;
using System.Runtime.CompilerServices;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionOptionalProduct;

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

    public async Task Load(int productID, int productVersionID, int productVersionOptionalProductID)
    {
        try
        {
            // The flag is cleared in finally, so it resets even when Get or the mapping throws.
            // The exception is not caught and reaches the caller.
            IsLoading = true;

            var response = await serviceFactory.CreateProductVersionOptionalProductsService()
                                               .Get(productID, productVersionID, productVersionOptionalProductID);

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

    public int ProductVersionOptionalProductID { get; set; }

    public string? Notes { get; set; }

    /// <summary>
    /// Starts as an empty instance so bindings have an object to read before Load completes.
    /// </summary>
    public Config.OptionalProduct.SummaryViewModel OptionalProduct { get; set; } = new();

    public bool IsLoading { get; private set; }

    #endregion
}
