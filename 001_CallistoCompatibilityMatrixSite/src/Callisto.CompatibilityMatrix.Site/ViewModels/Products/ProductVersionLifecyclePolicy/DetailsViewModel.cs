/*
 * Read-only view model that loads one lifecycle policy attached to a product version and exposes
 * it for display.
 */
using Callisto.AspNetCore.Components.Blazor;
using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLifecyclePolicy;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLifecyclePolicy;
using LifecyclePolicySummaryViewModel = Callisto.CompatibilityMatrix.Site.ViewModels.Config.LifecyclePolicy.SummaryViewModel;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLifecyclePolicy;

internal class DetailsViewModel
{
    readonly IServiceFactory serviceFactory;

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int productID, int productVersionID, int productVersionLifecyclePolicyID)
    {
        // The try has no catch: an error from Get or from the mapping reaches the caller, and
        // finally still clears IsLoading.
        try
        {
            IsLoading = true;

            var service = this.serviceFactory.CreateProductVersionLifecyclePoliciesService();
            var response = await service.Get(productID, productVersionID, productVersionLifecyclePolicyID);
            // Only this call fills the instance; Load itself assigns none of the ID properties,
            // and productVersionID and productVersionLifecyclePolicyID are used only to address
            // the Get request.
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

    public int ProductVersionLifecyclePolicyID
    {
        get;
        set;
    }

    public DateTime? SupportEndDT
    {
        get;
        set;
    }

    /// <summary>
    /// Starts as an empty object so bindings to its members work before Load completes.
    /// </summary>
    public LifecyclePolicySummaryViewModel LifecyclePolicy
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
