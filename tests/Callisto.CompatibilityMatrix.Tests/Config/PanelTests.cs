/*
 * Runs one add, rename, open and relist script against ten configuration panels, each given two
 * names. AddRenameAndOpen renders a ModalContainer beside the panel, so the panel's Add and Edit
 * links open their forms there. Each click task is started, the modal is driven, and the task is
 * awaited only after the form is submitted. OperatingSystems also passes a fill step and the extra
 * text its details must show.
 */
using Bunit;
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;
using Panels = Callisto.CompatibilityMatrix.Site.Components.Config;

namespace Callisto.CompatibilityMatrix.Tests.Config;

/// <summary>Each general configuration panel as the page shows it: add an item, rename it, open its details, list it again.</summary>
public class PanelTests
{
    [Fact] public Task ApplicationPublishingProducts() => AddRenameAndOpen<Panels.ApplicationPublishingProduct.Index>("Citrix", "Citrix Virtual Apps");
    [Fact] public Task Dbmses() => AddRenameAndOpen<Panels.Dbms.Index>("SQL Server 2019", "SQL Server 2022");
    [Fact] public Task IntegratedProducts() => AddRenameAndOpen<Panels.IntegratedProduct.Index>("Outlook", "Outlook 365");
    [Fact] public Task Licenses() => AddRenameAndOpen<Panels.License.Index>("Named user", "Concurrent user");
    [Fact] public Task LifecyclePolicies() => AddRenameAndOpen<Panels.LifecyclePolicy.Index>("Fixed", "Modern");
    [Fact] public Task Networks() => AddRenameAndOpen<Panels.Network.Index>("TCP/IP", "IPv6");
    [Fact] public Task OptionalProducts() => AddRenameAndOpen<Panels.OptionalProduct.Index>("Scanner", "Scanner Pro");
    [Fact] public Task Prerequisites() => AddRenameAndOpen<Panels.Dependency.Index>(".NET 4.8", ".NET 8");
    [Fact] public Task ProductTypes() => AddRenameAndOpen<Panels.ProductType.Index>("Server", "Server application");

    /// <summary>
    /// The add form's second input gets 7. The details must then contain "Sort Order7", because
    /// TextContent joins the text of adjacent nodes with no separator, so the label and its value
    /// run together.
    /// </summary>
    [Fact]
    public Task OperatingSystems() => AddRenameAndOpen<Panels.OperatingSystem.Index>("Windows 10", "Windows 11",
        modal => modal.InvokeAsync(() => modal.FindAll("input")[1].ChangeAsync(new ChangeEventArgs { Value = "7" })), "Sort Order7");

    /// <summary>
    /// Through the rendered panel and its modals: adds <paramref name="name"/>, renames it <paramref name="renamed"/>,
    /// opens the item's details and lists the panel afresh. <paramref name="fill"/> fills further fields of the add form,
    /// and <paramref name="shown"/> is what the details show besides the name.
    /// </summary>
    private static async Task AddRenameAndOpen<TIndex>(string name, string renamed, Func<IRenderedComponent<ModalContainer>, Task> fill = null, string shown = null)
        where TIndex : IComponent
    {
        using var site = new Site();
        using var ctx = site.Components();
        var modal = ctx.Render<ModalContainer>();
        var panel = ctx.Render<TIndex>();
        // The panel loads its list on first render, and the spinner overlay disappears when that
        // load is done.
        panel.WaitForAssertion(() => Assert.Empty(panel.FindAll(".spinner-overlay")));
        // Reads the second cell of the first interactive row, where the panel lists the name. Find
        // throws while no row exists, and WaitForAssertion treats that as not yet and retries.
        string Listed(IRenderedComponent<TIndex> cut) => cut.Find("tr.interactive td:nth-child(2)").TextContent.Trim();

        // The Add click's task is held and awaited after the submit, so the modal can be driven
        // while the panel's handler still runs.
        var adding = panel.InvokeAsync(() => panel.Find("a[title^='Add']").ClickAsync(new()));
        await modal.WaitForElement("input").ChangeAsync(new ChangeEventArgs { Value = name });
        // fill runs after the name is set and before the submit, so any extra fields are in place
        // when the form validates.
        if (fill is not null)
            await fill(modal);
        await modal.Find("form").SubmitAsync();
        await adding;
        panel.WaitForAssertion(() => Assert.Equal(name, Listed(panel)));

        var editing = panel.InvokeAsync(() => panel.Find("a[title^='Edit']").ClickAsync(new()));
        // The edit input must show the current name before it is changed, which confirms the
        // update form has loaded the item.
        modal.WaitForAssertion(() => Assert.Equal(name, modal.Find("input").GetAttribute("value")));
        await modal.InvokeAsync(() => modal.Find("input").ChangeAsync(new ChangeEventArgs { Value = renamed }));
        await modal.Find("form").SubmitAsync();
        await editing;
        panel.WaitForAssertion(() => Assert.Equal(renamed, Listed(panel)));

        // Clicking the row expands the item's details into a tr.child-content row.
        await panel.InvokeAsync(() => panel.Find("tr.interactive").ClickAsync(new()));
        panel.WaitForAssertion(() =>
        {
            var details = panel.Find("tr.child-content").TextContent;
            Assert.Contains(renamed, details);
            // When no shown text is passed, this repeats the name check. Otherwise it checks the
            // extra field that fill set.
            Assert.Contains(shown ?? renamed, details);
        });

        // A second render of the same panel loads its list again, so the renamed value must come
        // from saved data and not from the first panel's state.
        var listed = ctx.Render<TIndex>();
        listed.WaitForAssertion(() => Assert.Equal(renamed, Listed(listed)));
    }
}
