/*
 * Read-only view model that retrieves a single mobile browser entry for a product version and
 * holds its notes and browser summary for display.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBrowser;
using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBrowser;
using MobileBrowserSummaryViewModel = Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileBrowser.SummaryViewModel;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBrowser;

internal class DetailsViewModel
{
    readonly IServiceFactory serviceFactory;

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int productID, int productVersionID, Guid mobileBrowserID)
    {
        // Without a catch, any failure from Get or the mapping reaches the caller; finally still
        // resets IsLoading.
        try
        {
            IsLoading = true;

            var service = this.serviceFactory.CreateProductVersionMobileBrowsersService();
            var response = await service.Get(productID, productVersionID, mobileBrowserID);
            // The properties are populated only through this mapping call, which receives the
            // response, productID and this instance; Load itself assigns none of them.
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

    public Guid MobileBrowserID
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
    /// Non-null from construction, so bindings to its members can be evaluated before loading
    /// finishes.
    /// </summary>
    public MobileBrowserSummaryViewModel MobileBrowser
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
