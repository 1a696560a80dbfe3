/*
 * Exercises the seven mobile parts on a rendered product version details component. Each test
 * configures one item, opens the part's panel, adds a part, opens its details, edits its notes,
 * and checks the change and that only one row remains. SetListAndChange takes one of two paths.
 * With a configure function, the form has a select of configured items and the notes are
 * "Supported". Without one (the offline network note), the form has a checkbox and the notes carry
 * the name. MobileVersion builds the product type, product and version that the details render.
 * Click waits for one element matching both a selector and a text, then clicks it on the
 * dispatcher.
 */
using AngleSharp.Dom;
using Bunit;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Microsoft.AspNetCore.Components;
using VersionDetails = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion.Details;

namespace Callisto.CompatibilityMatrix.Tests.MobileParts;

/// <summary>Each mobile part, set, listed and changed on a mobile version's details.</summary>
public class MobilePartTests
{
    /// <summary>
    /// Ten seconds, used as the timeout of every wait here.
    /// </summary>
    private static readonly TimeSpan Patience = TimeSpan.FromSeconds(10);

    [Fact]
    public Task SetListAndChangeAMobileBESLicense() => SetListAndChange("Mobile BES Licenses", "mobile BES license",
        async x => (await x.CreateMobileBESLicensesService().Create(new() { Name = "BES 12" })).ID, "BES 12");

    [Fact]
    public Task SetListAndChangeAMobileBrowser() => SetListAndChange("Mobile Browsers", "mobile browser",
        async x => (await x.CreateMobileBrowsersService().Create(new() { Name = "Safari" })).ID, "Safari");

    [Fact]
    public Task SetListAndChangeAMobileNetwork() => SetListAndChange("Mobile Networks", "mobile network",
        async x => (await x.CreateMobileNetworksService().Create(new() { Name = "5G" })).ID, "5G");

    [Fact]
    public Task SetListAndChangeAMobileOfflineNetworkNote() => SetListAndChange("Mobile Offline Network Notes", "mobile offline network note",
        null, "Works offline");

    [Fact]
    public Task SetListAndChangeAMobileOperatingSystem() => SetListAndChange("Mobile Operating Systems", "mobile operating system",
        async x => (await x.CreateMobileOperatingSystemsService().Create(new() { Name = "iOS 17" })).ID, "iOS 17");

    [Fact]
    public Task SetListAndChangeAMobileRequirement() => SetListAndChange("Mobile Requirements", "mobile requirement",
        async x => (await x.CreateMobileRequirementsService().Create(new() { Name = "Camera" })).ID, "Camera");

    [Fact]
    public Task SetListAndChangeAMobileWhitelistDevice() => SetListAndChange("Mobile Whitelist Devices", "mobile whitelist device",
        async x => (await x.CreateMobileWhitelistDevicesService().Create(new() { Name = "Pixel 8" })).ID, "Pixel 8");

    /// <summary>
    /// Opens the panel on a mobile version's details, adds the part (the configured item <paramref name="name"/>, or a note
    /// of that text where <paramref name="configure"/> is null), sees it listed with its notes, changes its notes and sees them.
    /// </summary>
    private static async Task SetListAndChange(string panel, string part, Func<IServiceFactory, Task<Guid>> configure, string name)
    {
        using var site = new Site();
        var (productID, productVersionID) = await MobileVersion(site);
        // id stays null on the note path, which switches every later step to the checkbox form.
        var id = configure is null ? (Guid?)null : await configure(site.Get<IServiceFactory>());

        using var context = site.Components();
        var modal = context.Render<ModalContainer>();
        var cut = context.Render<VersionDetails>(p => p.Add(x => x.ProductID, productID).Add(x => x.ProductVersionID, productVersionID));
        // Clicking the header whose text contains the panel name opens that panel, so its Add link
        // renders.
        await Click(cut, ".panel-header", panel);

        // The link title is built from part, for example "Add a new mobile browser." in the
        // browser test.
        await Click(cut, $"a[title='Add a new {part}.']");
        if (id is null)
        {
            modal.WaitForElement("input[type=checkbox]", Patience);
            modal.Change("input[type=checkbox]", true);
        }
        else
        {
            // The configured item's option, keyed by its ID, must show its name before it is
            // selected.
            Assert.Equal(name, modal.WaitForElement($"option[value='{id}']", Patience).TextContent);
            modal.Change("select", id.ToString());
        }
        // For a note, the textarea holds the name itself. For every other part, the notes are
        // "Supported".
        modal.Change("textarea", id is null ? name : "Supported");
        modal.Submit("form");

        // The row is picked by the text it lists: the configured item's name, or the note text.
        await Click(cut, "tr.interactive", name);
        // The details show Yes for the ticked checkbox in the note case, and the Supported notes
        // otherwise.
        cut.WaitForAssertion(() => Assert.Contains(id is null ? "Yes" : "Supported", cut.Find("tr.child-content").TextContent), Patience);

        await Click(cut, $"a[title='Edit this {part}.']");
        modal.WaitForAssertion(() =>
        {
            Assert.Equal(id is null ? name : "Supported", modal.Find("textarea").GetAttribute("value"));
            // A configured part's edit form still offers the chosen item as exactly one option.
            // For a note, id is null, so the selector's value is empty and must match nothing.
            Assert.Equal(id is null ? 0 : 1, modal.FindAll($"option[value='{id}']").Count);
        }, Patience);
        modal.Change("textarea", "Changed");
        modal.Submit("form");

        // Saving closes the opened details, so the child row must be gone before the row is
        // clicked again.
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll("tr.child-content")), Patience);
        // A note's row now lists the changed text, while a configured part's row still lists the
        // item's name.
        await Click(cut, "tr.interactive", id is null ? "Changed" : name);
        cut.WaitForAssertion(() => Assert.Contains("Changed", cut.Find("tr.child-content").TextContent), Patience);
        // The edit must not have added a second row.
        Assert.Single(cut.FindAll("tr.interactive"));
    }

    /// <summary>A version of a product whose type is Mobile.</summary>
    internal static async Task<(int ProductID, int ProductVersionID)> MobileVersion(Site site)
    {
        var services = site.Get<IServiceFactory>();
        // Each call creates new records, so every caller gets its own type, product and version.
        var type = await services.CreateProductTypesService().Create(new() { Name = "Mobile" });
        var product = await services.CreateProductsService().Create(new() { Name = "Callisto Go", ProductTypeID = type.ID });
        var version = await services.CreateProductVersionsService().Create(product.ProductID, new() { Version = "1.0", Name = "First" });
        return (product.ProductID, version.ProductVersionID);
    }

    /// <summary>Clicks the element that <paramref name="selector"/> and <paramref name="text"/> pick, once it is rendered.</summary>
    private static Task Click<T>(IRenderedComponent<T> cut, string selector, string text = "") where T : IComponent
    {
        // Single throws when no element or more than one matches the selector and text. The
        // default empty text is contained in every element's text, so the selector alone must then
        // match exactly one element.
        IElement Pick() => cut.FindAll(selector).Single(x => x.TextContent.Contains(text));
        // Waits until exactly one match exists, then looks it up again inside the dispatcher call,
        // because a render in between may have replaced the element.
        cut.WaitForAssertion(() => Pick(), Patience);
        return cut.InvokeAsync(() => Pick().Click());
    }
}
