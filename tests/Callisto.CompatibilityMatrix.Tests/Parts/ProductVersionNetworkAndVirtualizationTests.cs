/*
 * Runs the shared ConfiguredItemPanel flow against a version's network and virtualization panels,
 * with networks named by Protocol and virtualizations by Product. The last test uses a site that
 * refuses PUT and DELETE, so the add succeeds while the edit and the delete fail: each failure
 * shows its toast, the edit modal closes, and the row stays.
 */
using Bunit;
using Callisto.CompatibilityMatrix.Site.Services;
using Network = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionNetwork;
using Virtualization = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionVirtualization;

namespace Callisto.CompatibilityMatrix.Tests.Parts;

public class ProductVersionNetworkAndVirtualizationTests
{
    [Fact]
    public Task AddListEditAndDeleteANetwork() => ConfiguredItemPanel.AddListEditDelete<Network.Index>(
        (services, name) => services.CreateNetworksService().Create(new() { Protocol = name }), "TCP/IP", "IPX");

    [Fact]
    public Task AddListEditAndDeleteAVirtualization() => ConfiguredItemPanel.AddListEditDelete<Virtualization.Index>(
        (services, name) => services.CreateVirtualizationsService().Create(new() { Product = name }), "VMware ESXi", "Hyper-V");

    [Fact]
    public async Task AnEditOrDeleteTheApiRefusesIsShownAsAnErrorAndTheListKept()
    {
        // POST is not in the predicate, so creating the virtualization and adding it to the
        // version both work.
        using var site = Site.Refusing(request => request.Method is "PUT" or "DELETE");
        await site.Get<IServiceFactory>().CreateVirtualizationsService().Create(new() { Product = "VMware ESXi" });
        await using var ctx = site.Components();
        var page = await ConfiguredItemPanel.Render<Virtualization.Index>(site, ctx);
        page.Click("a[title^='Add']");
        page.Choose("VMware ESXi");
        page.Submit("form");
        page.WaitForAssertion(() => Assert.Equal("VMware ESXi", page.Listed()));

        page.Click("a[title^='Edit']");
        // The edit form opens with the listed item selected, so submitting it unchanged still
        // sends the PUT the site refuses.
        page.WaitForAssertion(() => Assert.Equal("VMware ESXi", page.Find("select option:checked").TextContent));
        page.Submit("form");
        page.WaitForAssertion(() =>
        {
            Assert.Contains("You do not have access to this resource.", page.Find(".toast-body").TextContent);
            Assert.Empty(page.FindAll(".modal"));
        });

        page.Click("a[title^='Delete']");
        page.WaitForElement(".modal-footer button");
        page.Click(".modal-footer button");
        page.WaitForAssertion(() => Assert.Contains("An error occurred during the delete.", page.Find(".toast-body").TextContent));
        Assert.Equal("VMware ESXi", page.Listed());
    }
}
