/*
 * Drives the lifecycle policies report from start to finish. It records policies, products and
 * versions through Record, renders the page with bUnit, picks two of three products, searches, and
 * then checks the table, the address and the exported CSV. The second test puts productIDs in the
 * address before rendering and expects the search to run without a click. Each test builds its own
 * Site, so the data starts empty.
 */
using System.Text;
using Bunit;
using Callisto.CompatibilityMatrix.Site.Features.LifecyclePoliciesForProducts;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using LifecyclePolicies = Callisto.CompatibilityMatrix.Site.Features.LifecyclePoliciesForProducts.Index;

namespace Callisto.CompatibilityMatrix.Tests.Reports;

public class LifecyclePoliciesTests
{
    [Fact]
    public async Task ChooseProductsSearchTheirPoliciesAndExportThem()
    {
        using var site = new Site();
        await Record.LifecyclePolicies(site);
        var desktop = await Record.Version(site, "Callisto Desktop", "1.0", new DateTime(2023, 5, 1));
        // Policy 1 gets an end date, and the report is expected to show that date for Desktop 1.0.
        await Record.LifecyclePolicy(site, desktop, 1, new DateTime(2026, 4, 30));
        var next = (desktop.ProductID, await Record.AnotherVersion(site, desktop.ProductID, "2.0"));
        // The ID pair is built by hand because LifecyclePolicy takes a (ProductID,
        // ProductVersionID) tuple. Policy 3 is the third one Record created, and the search below
        // expects it to read Frequent Updates.
        await Record.LifecyclePolicy(site, next, 3);
        var server = await Record.Version(site, "Callisto Server", "5.0");
        await Record.LifecyclePolicy(site, server, 4);
        // Mobile gets a version but no policy. It still counts among the three selectable products
        // and is left out of the selection below, so 9.9 must not appear.
        await Record.Version(site, "Callisto Mobile", "9.9");

        await using var ctx = site.Components();
        // MudSelect renders its items in a popover, so the popover provider has to be rendered in
        // the same context first.
        ctx.Render<MudPopoverProvider>();
        var cut = ctx.Render<LifecyclePolicies>();
        var select = cut.FindComponent<MudSelect<SelectOption<int>>>();
        // The select stays disabled until the product list has loaded.
        cut.WaitForAssertion(() => Assert.False(select.Instance.Disabled));
        var products = select.FindComponents<MudSelectItem<SelectOption<int>>>().Select(x => x.Instance.Value).ToList();
        Assert.Equal(3, products.Count);
        // Sets the selection through the SelectedValuesChanged callback instead of clicking items,
        // passing Desktop and Server.
        await cut.InvokeAsync(() => select.Instance.SelectedValuesChanged.InvokeAsync(products.Where(x => x.Text != "Callisto Mobile").ToHashSet()));
        cut.Click("button[aria-label='search']");

        cut.WaitForAssertion(() => Assert.Contains("Frequent Updates", cut.Markup));
        Assert.Equal(new[] { "Callisto Desktop", "Callisto Server" }, cut.FindAll(".mud-table-cell-custom-group h6").Select(x => x.TextContent.Trim()));
        Assert.Contains($"{new DateTime(2026, 4, 30):dd/MMM/yyyy}", cut.Markup);
        Assert.Contains("Until Product End-of-Life", cut.Markup);
        Assert.DoesNotContain("9.9", cut.Markup);
        // The search writes the chosen IDs into the address, comma-joined in the order Desktop,
        // Server.
        Assert.EndsWith($"productIDs={desktop.ProductID},{server.ProductID}", ctx.Services.GetRequiredService<NavigationManager>().Uri);

        cut.Click("button[aria-label='export csv']");
        cut.WaitForState(() => ctx.JSInterop.Invocations["saveAsFile"].Any());
        var export = ctx.JSInterop.Invocations["saveAsFile"].Single();
        // Argument 1 holds the file as base64 text. RemoveEmptyEntries drops the blank line after
        // the last row, which leaves four lines: the header, Desktop 1.0, Desktop 2.0 and Server
        // 5.0.
        var lines = Encoding.UTF8.GetString(Convert.FromBase64String((string)export.Arguments[1]!)).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(4, lines.Length);
        Assert.Contains($"Callisto Desktop,1.0,{new DateTime(2023, 5, 1):dd/MMM/yyyy},{new DateTime(2026, 4, 30):dd/MMM/yyyy},,-", lines);
        // Server 5.0 has neither a release date nor an end date, and its row comes last, after
        // both Desktop rows.
        Assert.Equal("Callisto Server,5.0,,,,Until Product End-of-Life", lines[3]);
        Assert.StartsWith("Product,Version,", lines[0]);
    }

    [Fact]
    public async Task TheProductsInTheAddressAreSearchedAtOnce()
    {
        using var site = new Site();
        var version = await Record.Version(site, "Callisto Server", "5.0");

        await using var ctx = site.Components();
        ctx.Render<MudPopoverProvider>();
        // Navigating before rendering lets the page read productIDs when it initializes.
        ctx.Services.GetRequiredService<NavigationManager>().NavigateTo($"Reports/LifecyclePolicies?productIDs={version.ProductID}");
        var cut = ctx.Render<LifecyclePolicies>();

        cut.WaitForAssertion(() => Assert.Contains("5.0", cut.Find("tbody").TextContent));
        Assert.Equal("Callisto Server", cut.FindComponent<MudSelect<SelectOption<int>>>().Instance.SelectedValues.Single().Text);
    }
}
