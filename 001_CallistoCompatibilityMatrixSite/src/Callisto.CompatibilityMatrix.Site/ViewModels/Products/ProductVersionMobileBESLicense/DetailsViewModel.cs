/*
 * Read-only view model that fetches one Mobile BES license link for a product version, identified
 * by a Guid, and exposes its notes and license summary for display.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBESLicense;
using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBESLicense;
using MobileBESLicenseSummaryViewModel = Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileBESLicense.SummaryViewModel;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBESLicense;

internal class DetailsViewModel
{
    readonly IServiceFactory serviceFactory;

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int productID, int productVersionID, Guid mobileBESLicenseID)
    {
        // No catch here: errors from Get or from the mapping propagate, while finally resets
        // IsLoading.
        try
        {
            IsLoading = true;

            var service = this.serviceFactory.CreateProductVersionMobileBESLicensesService();
            var response = await service.Get(productID, productVersionID, mobileBESLicenseID);
            // Load assigns no properties itself; productVersionID and mobileBESLicenseID only
            // address the request, and the fields are filled through this mapping call with
            // productID.
            response.ToDetailsViewModel(productID, this);
        }
        finally
        {
            IsLoading = false;
        }
    }

    public int ProductID
    {
        get;
        set;
    }

    public int ProductVersionID
    {
        get;
        set;
    }

    public Guid MobileBESLicenseID
    {
        get;
        set;
    }

    public string? Notes
    {
        get;
        set;
    }

    /// <summary>
    /// Initialized so a view can read its members before the fetch completes.
    /// </summary>
    public MobileBESLicenseSummaryViewModel MobileBESLicense
    {
        get;
        set;
    } = new();

    public bool IsLoading
    {
        get;
        private set;
    }
}
