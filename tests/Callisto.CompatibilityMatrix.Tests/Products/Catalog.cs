using Bunit;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using MudBlazor;

namespace Callisto.CompatibilityMatrix.Tests.Products;

/// <summary>Products and versions recorded through the site's services, and the layout's providers, for the tests that need them.</summary>
internal static class Catalog
{
    public static async Task<int> Product(Site site, string type, string name)
    {
        var factory = site.Get<IServiceFactory>();
        var types = await factory.CreateProductTypesService().List();
        // Reuses a product type of the same name, so calls that share a type, such as two
        // "Enterprise" products, record it only once.
        var typeID = types.Items.FirstOrDefault(x => x.Name == type)?.ID
            ?? (await factory.CreateProductTypesService().Create(new() { Name = type })).ID;
        return (await factory.CreateProductsService().Create(new() { Name = name, ProductTypeID = typeID })).ProductID;
    }

    public static async Task<(int ProductID, int ProductVersionID)> Version(Site site, string type, string name, params string[] versions)
    {
        var productID = await Product(site, type, name);
        var ids = new List<int>();
        foreach (var version in versions)
            ids.Add((await site.Get<IServiceFactory>().CreateProductVersionsService().Create(productID, new() { Version = version, Name = name + " " + version })).ProductVersionID);
        // Every version is created, but only the first one's ID is returned. With no versions,
        // First throws.
        return (productID, ids.First());
    }

    /// <summary>Renders what the layout holds for the forms: the modal container and MudBlazor's popover provider.</summary>
    public static IRenderedComponent<ModalContainer> Modals(this BunitContext ctx)
    {
        // MudBlazor popovers need a provider rendered in the same context before the forms open.
        ctx.Render<MudPopoverProvider>();
        return ctx.Render<ModalContainer>();
    }
}
