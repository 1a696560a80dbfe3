using Bunit;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using Page = Bunit.IRenderedComponent<Bunit.Rendering.ContainerFragment>;

namespace Callisto.CompatibilityMatrix.Tests.Parts;

/// <summary>A version's panel of parts that point at configured items, shown beside the modals and toasts as the layout shows them.</summary>
internal static class ConfiguredItemPanel
{
    /// <summary>
    /// These notes are filled by default and are also the default text expected in the details.
    /// </summary>
    public const string Notes = "Tested together";

    public static async Task<Page> Render<TIndex>(Site site, BunitContext ctx) where TIndex : IComponent
    {
        var (productID, productVersionID) = await Reports.Record.Version(site, "Callisto", "1.0");

        // One fragment holds the modals, toasts and panel, so Find on the page searches all of
        // them. Sequence numbers rise in order.
        return ctx.Render(b =>
        {
            // MudBlazor popovers, such as the date picker, need this provider in the tree.
            b.OpenComponent<MudPopoverProvider>(0);
            b.CloseComponent();
            b.OpenComponent<ModalContainer>(1);
            b.CloseComponent();
            b.OpenComponent<ToastContainer>(2);
            b.CloseComponent();
            b.OpenComponent<TIndex>(3);
            b.AddAttribute(4, "ProductID", productID);
            b.AddAttribute(5, "ProductVersionID", productVersionID);
            b.CloseComponent();
        });
    }

    /// <summary>Picks the configured item named <paramref name="text"/> in the open form.</summary>
    public static void Choose(this Page page, string text)
    {
        // Options load asynchronously, so this waits for the named one to appear.
        page.WaitForAssertion(() => Assert.Contains(page.FindAll("option"), x => x.TextContent == text));
        // Selects by the option's value, so callers need not know item IDs.
        page.Change("select", page.FindAll("option").First(x => x.TextContent == text).GetAttribute("value"));
    }

    /// <summary>
    /// Joins the names in the second column. It is empty when no row is listed.
    /// </summary>
    public static string Listed(this Page page) =>
        string.Join(", ", page.FindAll("tr.interactive td:nth-child(2)").Select(x => x.TextContent));

    /// <summary>
    /// Configures <paramref name="first"/> and <paramref name="second"/> with <paramref name="configure"/>, adds a part pointing at
    /// <paramref name="first"/> with <paramref name="fill"/> (notes by default), sees it listed and opened with <paramref name="shown"/>,
    /// changes it to <paramref name="second"/>, then deletes it.
    /// </summary>
    public static async Task AddListEditDelete<TIndex>(Func<IServiceFactory, string, Task> configure, string first, string second,
        Func<Page, Task> fill = null, string shown = Notes) where TIndex : IComponent
    {
        using var site = new Site();
        await configure(site.Get<IServiceFactory>(), first);
        await configure(site.Get<IServiceFactory>(), second);
        await using var ctx = site.Components();
        var page = await Render<TIndex>(site, ctx);

        page.Click("a[title^='Add']");
        page.Choose(first);
        // With no fill, Notes is typed into the textarea. A form without one needs its own fill.
        await (fill ?? (x => x.Find("textarea").ChangeAsync(new() { Value = Notes })))(page);
        page.Submit("form");
        page.WaitForAssertion(() => Assert.Equal(first, page.Listed()));

        page.Click("tr.interactive");
        page.WaitForAssertion(() => Assert.Contains(shown, page.Find("tr.child-content").TextContent));

        page.Click("a[title^='Edit']");
        // The edit form must open with the current item selected.
        page.WaitForAssertion(() => Assert.Equal(first, page.Find("select option:checked").TextContent));
        page.Choose(second);
        page.Submit("form");
        page.WaitForAssertion(() => Assert.Equal(second, page.Listed()));

        page.Click("a[title^='Delete']");
        // Delete asks for confirmation before anything is sent.
        page.WaitForElement(".modal-footer button");
        page.Click(".modal-footer button");
        page.WaitForAssertion(() => Assert.Empty(page.Listed()));
    }
}
