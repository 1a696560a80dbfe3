/*
 * Drives one product version's dependency and enterprise panels through bUnit against an
 * in-process site. Three delegates create a prerequisite, a DBMS or an operating system by name
 * through the site's service factory and return the new ID. The generic AddListEditAndDelete seeds
 * two such items, renders the chosen panel with modal and toast containers, and walks add, expand,
 * edit and delete in that order, since each step works on the row the step before it made. The
 * last test uses a site that refuses DELETE requests to check how failures reach the user as
 * toasts.
 */
using Bunit;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Microsoft.AspNetCore.Components;
using Components = Callisto.CompatibilityMatrix.Site.Components.Products;
using ConfigModel = Callisto.CompatibilityMatrix.Shared.Model.Config;

namespace Callisto.CompatibilityMatrix.Tests.Parts;

public class ProductVersionDependencyAndEnterprisePartTests
{
    /// <summary>
    /// Dependencies are named through Description, while the DBMS and operating system requests
    /// below use Name.
    /// </summary>
    private static readonly Func<IServiceFactory, string, Task<int>> Dependency =
        async (services, name) => (await services.CreateDependenciesService().Create(new ConfigModel.Dependency.CreateRequest { Description = name })).ID;
    private static readonly Func<IServiceFactory, string, Task<int>> Dbms =
        async (services, name) => (await services.CreateDbmsesService().Create(new ConfigModel.Dbms.CreateRequest { Name = name })).ID;
    private static readonly Func<IServiceFactory, string, Task<int>> OperatingSystem =
        async (services, name) => (await services.CreateOperatingSystemsService().Create(new ConfigModel.OperatingSystem.CreateRequest { Name = name })).ID;

    [Fact]
    public Task AddListEditAndDeleteAPrerequisite() =>
        AddListEditAndDelete<Components.ProductVersionDependency.Index>(Dependency, ".NET Framework 4.8", "Visual C++ 2015 Redistributable");

    [Fact]
    public Task AddListEditAndDeleteAnEnterpriseAncillaryServerDbms() =>
        AddListEditAndDelete<Components.ProductVersionEnterpriseAncillaryServerDbms.Index>(Dbms, "SQL Server 2019", "Oracle 19c");

    [Fact]
    public Task AddListEditAndDeleteAnEnterpriseAncillaryServerOperatingSystem() =>
        AddListEditAndDelete<Components.ProductVersionEnterpriseAncillaryServerOperatingSystem.Index>(OperatingSystem, "Windows Server 2019", "Windows Server 2022");

    [Fact]
    public Task AddListEditAndDeleteAnEnterpriseClientDbms() =>
        AddListEditAndDelete<Components.ProductVersionEnterpriseClientDbms.Index>(Dbms, "SQL Server Express", "SQLite");

    [Fact]
    public Task AddListEditAndDeleteAnEnterpriseClientOperatingSystem() =>
        AddListEditAndDelete<Components.ProductVersionEnterpriseClientOperatingSystem.Index>(OperatingSystem, "Windows 10", "Windows 11");

    [Fact]
    public Task AddListEditAndDeleteAnEnterpriseDatabaseServerDbms() =>
        AddListEditAndDelete<Components.ProductVersionEnterpriseDatabaseServerDbms.Index>(Dbms, "SQL Server 2022", "PostgreSQL 16");

    [Fact]
    public Task AddListEditAndDeleteAnEnterpriseDatabaseServerOperatingSystem() =>
        AddListEditAndDelete<Components.ProductVersionEnterpriseDatabaseServerOperatingSystem.Index>(OperatingSystem, "Red Hat Enterprise Linux 9", "Windows Server 2025");

    [Fact]
    public async Task APrerequisiteLeftUnchosenOrARefusedDeleteIsShownAsAnErrorToast()
    {
        // Only DELETE is refused, so the adds in this test still go through.
        using var site = Site.Refusing(request => request.Method == "DELETE");
        var (productID, productVersionID) = await AddVersion(site);
        // The returned ID is not needed: the dependency is later picked by its position in the
        // select.
        await Dependency(site.Get<IServiceFactory>(), ".NET Framework 4.8");
        using var ctx = site.Components();
        var cut = Render<Components.ProductVersionDependency.Index>(ctx, productID, productVersionID);

        cut.Click("a[title^='Add']");
        // With one dependency seeded the select holds two options, and the generic flow expects
        // three for two items, so the select carries one option beyond the configured items.
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll(".modal option").Count));
        // Submitting without a choice sends dependency ID 0, which the site rejects with the
        // message asserted next.
        cut.Submit(".modal form");
        cut.WaitForAssertion(() => Assert.Equal("Dependency 0 does not exist.", cut.Find(".toast-visible p").TextContent));
        // The modal closes even though the add failed, and no row is listed.
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".modal")));
        Assert.Empty(cut.FindAll("tbody tr.interactive"));

        cut.Click("a[title^='Add']");
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll(".modal option").Count));
        // Index 1 is the first option after the extra one, which is the seeded dependency.
        cut.Change(".modal select", cut.FindAll(".modal option")[1].GetAttribute("value"));
        cut.Submit(".modal form");
        cut.WaitForAssertion(() => Assert.Single(cut.FindAll("tbody tr.interactive")));
        cut.Click("a[title^='Delete']");
        cut.WaitForElement(".modal .btn-danger");
        cut.Click(".modal .btn-danger");
        // The refused DELETE surfaces as this toast, and the row stays listed with its dependency.
        cut.WaitForAssertion(() => Assert.Equal("An error occurred during the delete.", cut.Find(".toast-visible p").TextContent));
        Assert.Contains(".NET Framework 4.8", cut.Find("tbody tr.interactive").TextContent);
    }

    /// <summary>Adds a part pointing at the first configured item, sees it listed and detailed, points it at the second, then deletes it.</summary>
    private static async Task AddListEditAndDelete<TIndex>(Func<IServiceFactory, string, Task<int>> configure, string first, string second) where TIndex : IComponent
    {
        using var site = new Site();
        var (productID, productVersionID) = await AddVersion(site);
        // Both items exist before the panel renders, so its select lists them when the Add modal
        // opens.
        var firstID = await configure(site.Get<IServiceFactory>(), first);
        var secondID = await configure(site.Get<IServiceFactory>(), second);
        using var ctx = site.Components();
        var cut = Render<TIndex>(ctx, productID, productVersionID);

        cut.Click("a[title^='Add']");
        cut.WaitForAssertion(() => Assert.Equal(3, cut.FindAll(".modal option").Count));
        // Options are chosen by value, which is the item's ID.
        cut.Change(".modal select", firstID.ToString());
        cut.Change(".modal textarea", "Only the 64-bit edition.");
        cut.Submit(".modal form");
        // The second column of the row shows the chosen item's name.
        cut.WaitForAssertion(() => Assert.Equal(first, cut.Find("tbody tr.interactive td:nth-child(2)").TextContent));

        // Clicking the row expands it into a child row holding the notes and the item name.
        cut.Click("tbody tr.interactive");
        cut.WaitForAssertion(() => Assert.Contains("Only the 64-bit edition.", cut.Find("tr.child-content").TextContent));
        Assert.Contains(first, cut.Find("tr.child-content").TextContent);

        cut.Click("a[title^='Edit']");
        // The Edit modal opens with the current item preselected, which is checked before it is
        // changed.
        cut.WaitForAssertion(() => Assert.Equal(firstID.ToString(), cut.Find(".modal select").GetAttribute("value")));
        cut.Change(".modal select", secondID.ToString());
        cut.Submit(".modal form");
        cut.WaitForAssertion(() => Assert.Equal(second, cut.Find("tbody tr.interactive td:nth-child(2)").TextContent));

        cut.Click("a[title^='Delete']");
        cut.WaitForElement(".modal .btn-danger");
        cut.Click(".modal .btn-danger");
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("tbody tr.interactive")));
    }

    /// <summary>
    /// Every test here works on version 1.0 of a product named Callisto, recorded through the
    /// reports helpers.
    /// </summary>
    private static Task<(int ProductID, int ProductVersionID)> AddVersion(Site site) => Reports.Record.Version(site, "Callisto", "1.0");

    /// <summary>A version's panel as its details show it, with the site's modal and toast containers.</summary>
    private static IRenderedComponent<IComponent> Render<TIndex>(BunitContext ctx, int productID, int productVersionID) where TIndex : IComponent =>
        ctx.Render(builder =>
        {
            // The containers sit beside the panel in one render tree, so the panel's modals and
            // toasts appear in the markup that cut searches; the attribute names must match the
            // panel's ProductID and ProductVersionID parameters.
            builder.OpenComponent<ModalContainer>(0);
            builder.CloseComponent();
            builder.OpenComponent<ToastContainer>(1);
            builder.CloseComponent();
            builder.OpenComponent<TIndex>(2);
            builder.AddAttribute(3, "ProductID", productID);
            builder.AddAttribute(4, "ProductVersionID", productVersionID);
            builder.CloseComponent();
        });
}
