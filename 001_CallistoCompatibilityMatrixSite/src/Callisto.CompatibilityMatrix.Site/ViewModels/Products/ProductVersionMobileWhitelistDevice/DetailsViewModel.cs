/*
 * Fetches one mobile whitelist device entry of a product version for read-only display. Load gets
 * a fresh service from the factory, awaits Get with the three IDs, then passes the response, the
 * product ID and this instance to the mapping helper, which receives this object as its target
 * instead of returning a new one.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileWhitelistDevice;
using System.Runtime.CompilerServices;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileWhitelistDevice;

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

    public async Task Load(int productID, int productVersionID, Guid mobileWhitelistDeviceID)
    {
        try
        {
            // IsLoading is raised before the await and cleared in finally, so it drops back to
            // false even when Get or the mapping throws. The exception itself is not caught and
            // reaches the caller.
            IsLoading = true;

            var response = await serviceFactory.CreateProductVersionMobileWhitelistDevicesService()
                                               .Get(productID, productVersionID, mobileWhitelistDeviceID);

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

    public Guid MobileWhitelistDeviceID { get; set; }

    public string? Notes { get; set; }

    /// <summary>
    /// Starts as an empty instance so bindings have an object to read before Load finishes.
    /// </summary>
    public Config.MobileWhitelistDevice.SummaryViewModel MobileWhitelistDevice { get; set; } = new();

    public bool IsLoading { get; private set; }
    #endregion
}
