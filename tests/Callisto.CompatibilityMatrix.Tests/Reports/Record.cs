/*
 * Writes test data through the same service factory the site uses, so every write reaches that
 * Site's API. Version creates a product type and a product, then hands off to AnotherVersion.
 * LifecyclePolicy needs the ID pair that Version returns, and the policy IDs passed to it assume
 * LifecyclePolicies already ran on that Site.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using Configured = Callisto.CompatibilityMatrix.Shared.Model.Config;
using ProductModels = Callisto.CompatibilityMatrix.Shared.Model.Products;

namespace Callisto.CompatibilityMatrix.Tests.Reports;

/// <summary>Records what the reports read, through the site's own services.</summary>
internal static class Record
{
    /// <summary>
    /// Each call makes a new product type named Desktop, whatever the product is, so two calls
    /// never share a type.
    /// </summary>
    public static async Task<(int ProductID, int ProductVersionID)> Version(Site site, string product, string version, DateTime? released = null)
    {
        var services = site.Get<IServiceFactory>();
        var type = await services.CreateProductTypesService().Create(new Configured.ProductType.CreateRequest { Name = "Desktop" });
        var created = await services.CreateProductsService().Create(new ProductModels.Product.CreateModel { Name = product, ProductTypeID = type.ID });
        return (created.ProductID, await AnotherVersion(site, created.ProductID, version, released));
    }

    /// <summary>
    /// The version's Name is its version string, and IsLifecycleScheduleVisible is always set. When
    /// released is null, the release date stays empty, which shows as an empty cell in the CSV
    /// export.
    /// </summary>
    public static async Task<int> AnotherVersion(Site site, int productID, string version, DateTime? released = null) =>
        (await site.Get<IServiceFactory>().CreateProductVersionsService().Create(productID,
            new ProductModels.ProductVersion.CreateModel { Version = version, Name = version, ReleaseDT = released, IsLifecycleScheduleVisible = true })).ProductVersionID;

    /// <summary>The lifecycle policies under their fixed IDs: Full Fixes Support, Long-Term Fixes Support, Frequent Updates, Discontinued.</summary>
    public static async Task LifecyclePolicies(Site site)
    {
        // The order of this array is what ties each name to the ID the tests pass, for example 3
        // for Frequent Updates.
        foreach (var name in new[] { "Full Fixes Support", "Long-Term Fixes Support", "Frequent Updates", "Discontinued" })
            await site.Get<IServiceFactory>().CreateLifecyclePoliciesService().Create(new Configured.LifecyclePolicy.CreateRequest { Name = name });
    }

    /// <summary>
    /// A null until records the policy with no end date.
    /// </summary>
    public static Task LifecyclePolicy(Site site, (int ProductID, int ProductVersionID) version, int lifecyclePolicyID, DateTime? until = null) =>
        site.Get<IServiceFactory>().CreateProductVersionLifecyclePoliciesService().Create(version.ProductID, version.ProductVersionID,
            new ProductModels.ProductVersionLifecyclePolicy.CreateModel { LifecyclePolicyID = lifecyclePolicyID, SupportEndDT = until });
}
