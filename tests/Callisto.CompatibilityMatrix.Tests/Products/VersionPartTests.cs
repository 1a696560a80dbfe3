/*
 * Tests three parts of a product version. Revisions and notes are each added, edited and expanded
 * through their list and modal form, and a tool group chooses which versions of a member tool it
 * uses. Each test seeds an Enterprise product through Catalog.Version; the tool test also builds a
 * two-version tool, a group product and its membership before rendering. Forms open in the
 * container ctx.Modals renders, so form steps go to modals and list checks go to the list.
 */
using Bunit;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Notes = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionNotes.Index;
using Revisions = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRevision.Index;
using Tools = Callisto.CompatibilityMatrix.Site.Components.Products.ProductTool.Index;
using VersionPage = Callisto.CompatibilityMatrix.Site.Pages.Administration.Products.Products.Versions.Details;

namespace Callisto.CompatibilityMatrix.Tests.Products;

public class VersionPartTests
{
    [Fact]
    public async Task AddEditAndOpenARevision()
    {
        using var site = new Site();
        var (productID, versionID) = await Catalog.Version(site, "Enterprise", "Acme Suite", "1.0");
        await using var ctx = site.Components();
        var modals = ctx.Modals();
        var list = ctx.Render<Revisions>(p => p.Add(x => x.ProductID, productID).Add(x => x.ProductVersionID, versionID));

        list.Click("a[title='Add a new revision.']");
        modals.WaitForElement("form");
        // The single text input is the reviser's name; the textarea holds the revision notes shown
        // in the row.
        modals.Change("input.form-control", "Ann");
        modals.Change("textarea", "First cut");
        modals.Submit("form");
        list.WaitForAssertion(() => Assert.Equal("First cut", list.Find("tbody tr.interactive td:nth-child(2)").TextContent));

        list.Click("a[title='Edit this revision.']");
        modals.WaitForAssertion(() => Assert.Equal("Ann", modals.Find("input.form-control").GetAttribute("value")));
        modals.Change("textarea", "Second cut");
        modals.Submit("form");
        list.WaitForAssertion(() => Assert.Equal("Second cut", list.Find("tbody tr.interactive td:nth-child(2)").TextContent));

        list.Click("tbody tr.interactive");
        // The expanded revision shows today's date in dd/MMM/yyyy form, the reviser, a No flag and
        // the notes, so the date is filled in without being typed.
        list.WaitForAssertion(() => Assert.Equal([DateTime.Now.ToString("dd/MMM/yyyy"), "Ann", "No", "Second cut"],
            list.FindAll("tr.child-content dd, tr.child-content p").Select(x => x.TextContent)));
    }

    [Fact]
    public async Task AddEditAndOpenANote()
    {
        using var site = new Site();
        var (productID, versionID) = await Catalog.Version(site, "Enterprise", "Acme Suite", "1.0");
        await using var ctx = site.Components();
        var modals = ctx.Modals();
        var list = ctx.Render<Notes>(p => p.Add(x => x.ProductID, productID).Add(x => x.ProductVersionID, versionID));

        list.Click("a[title='Add a new note.']");
        modals.WaitForElement("form");
        modals.Change("textarea", "Needs the 2.0 client");
        // The note's text box takes the number 3, which is shown first in the expanded details.
        modals.Change("input.form-control", "3");
        modals.Submit("form");
        list.WaitForAssertion(() => Assert.Equal("Needs the 2.0 client", list.Find("tbody tr.interactive td:nth-child(2)").TextContent));

        list.Click("a[title='Edit this note.']");
        modals.WaitForAssertion(() => Assert.Equal("3", modals.Find("input.form-control").GetAttribute("value")));
        modals.Change("textarea", "Needs the 3.0 client");
        modals.Submit("form");
        list.WaitForAssertion(() => Assert.Equal("Needs the 3.0 client", list.Find("tbody tr.interactive td:nth-child(2)").TextContent));

        list.Click("tbody tr.interactive");
        list.WaitForAssertion(() => Assert.Equal(["3", "Needs the 3.0 client"], list.FindAll("tr.child-content dd, tr.child-content p").Select(x => x.TextContent)));
    }

    [Fact]
    public async Task ChooseTheVersionsOfAToolGroupsTools()
    {
        using var site = new Site();
        var factory = site.Get<IServiceFactory>();
        // The tool's own version ID is not needed, because its versions 1.0 and 2.0 are picked in
        // the modal later.
        var (toolID, _) = await Catalog.Version(site, "Enterprise", "Wrench", "1.0", "2.0");
        var (groupID, groupVersionID) = await Catalog.Version(site, "Enterprise", "Toolbox", "5.0");
        // The group product is made a tool group and the tool product is marked as its member, so
        // the group's version page offers a Tools panel.
        await factory.CreateToolGroupsService().Create(groupID);
        await factory.CreateToolGroupProductsService().Update(groupID, [new() { ToolProductID = toolID, IsMember = true }]);
        await using var ctx = site.Components();
        var modals = ctx.Modals();
        var version = ctx.Render<VersionPage>(p => p.Add(x => x.ProductID, groupID).Add(x => x.ProductVersionID, groupVersionID));

        version.WaitForAssertion(() => Assert.Contains("Tools", version.FindAll(".panel-header").Select(x => x.TextContent)));
        // Clicking the header opens the Tools panel, whose table lists the member tools.
        version.On(() => version.FindAll(".panel-header").Single(x => x.TextContent == "Tools").Click());
        version.WaitForAssertion(() => Assert.Equal("Wrench", version.Find(".panel-content tbody td:nth-child(2)").TextContent));
        version.Click(".panel-content a[title=\"Edit this tool's versions.\"]");
        modals.WaitForAssertion(() => Assert.Equal(["1.0", "2.0"], modals.FindAll("tbody td:first-child").Select(x => x.TextContent)));
        // The second checkbox matches the second row, version 2.0.
        modals.On(() => modals.FindAll("input[type=checkbox]")[1].Change(true));
        modals.Submit("form");
        // The form closing shows that the save finished.
        modals.WaitForAssertion(() => Assert.Empty(modals.FindAll("form")));

        // A newly rendered Tools panel reads the stored choice rather than the modal's state.
        var tools = ctx.Render<Tools>(p => p.Add(x => x.ProductID, groupID).Add(x => x.ProductVersionID, groupVersionID));
        // The click sits inside WaitForAssertion so it is retried until the row has loaded.
        tools.WaitForAssertion(() => tools.Click("tbody tr.interactive"));
        tools.WaitForAssertion(() => Assert.Equal(["2.0"], tools.FindAll("li").Select(x => x.TextContent)));
    }
}
