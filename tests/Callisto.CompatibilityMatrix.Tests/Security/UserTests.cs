/*
 * Exercises the user administration pages and their view models against the Site's API. The page
 * tests render ModalContainer beside the page, because dialogs opened from a page appear in that
 * container. They then render the page again to show that each change came back from the API, not
 * from page state. The remaining tests check the name length rule on the create and update view
 * models, the page's message on a 403 answer, and the error toast raised by a failed save. Row is
 * the shared lookup for a table row by its first cell.
 */
using System.ComponentModel.DataAnnotations;
using Bunit;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Security.User;
using Callisto.CompatibilityMatrix.Site.Pages.Administration.Security;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Security.User;
using Product = Callisto.CompatibilityMatrix.Shared.Model.Products.Product;
using User = Callisto.CompatibilityMatrix.Shared.Model.Security.User;

namespace Callisto.CompatibilityMatrix.Tests.Security;

public class UserTests
{
    [Fact]
    public void AddListRenameAndOpenAUser()
    {
        using var site = new Site();
        using var ctx = site.Components();
        var modal = ctx.Render<ModalContainer>();
        var index = ctx.Render<Users>();
        // Clicks are made only after the loading overlay is gone.
        index.WaitForAssertion(() => Assert.Empty(index.FindAll(".spinner-overlay")));

        index.Click("a[title='Add a new user.']");
        modal.WaitForElement("input");
        modal.Change("input", "Ada Lovelace");
        modal.Submit("form");
        // Submitting adds the user to the list on the same page without a reload.
        index.WaitForAssertion(() => Assert.Contains("Ada Lovelace", index.Find("tbody").TextContent));

        index.Click("a[title='Edit this user.']");
        modal.WaitForAssertion(() => Assert.Equal("Ada Lovelace", modal.Find("input").GetAttribute("value")));
        modal.Change("input", "Ada King");
        modal.Submit("form");
        index.WaitForAssertion(() => Assert.Contains("Ada King", index.Find("tbody").TextContent));

        // A second Users component loads its list anew, so finding Ada King there shows the rename
        // was stored.
        var reloaded = ctx.Render<Users>();
        reloaded.WaitForAssertion(() => Assert.Contains("Ada King", reloaded.Find("tbody").TextContent));
        // Clicking a row is expected to show the user's details as a definition list.
        reloaded.Click("tbody tr");
        reloaded.WaitForAssertion(() => Assert.Contains("Ada King", reloaded.Find("dl").TextContent));
    }

    [Fact]
    public async Task GiveAUserRoles()
    {
        using var site = new Site();
        var user = await site.Get<IServiceFactory>().CreateUsersService().Create(new User.CreateModel { Name = "Ada" });
        using var ctx = site.Components();
        var modal = ctx.Render<ModalContainer>();
        var details = ctx.Render<Details>(p => p.Add(x => x.UserID, user.UserID));

        details.WaitForElement("a[title=\"Edit this user's roles.\"]");
        details.Click("a[title=\"Edit this user's roles.\"]");
        // Row throws until exactly one row carries the name, so this waits for the role list to
        // load.
        modal.WaitForAssertion(() => Row(modal, "Product Creator"));
        modal.On(() => Row(modal, "Product Creator").QuerySelector("input")!.Change(true));
        modal.Submit("form");
        // The first table on Details lists roles, and it must hold exactly one row whose first
        // cell is Product Creator.
        details.WaitForAssertion(() => Assert.Equal("Product Creator", Assert.Single(details.FindAll("table")[0].QuerySelectorAll("tbody tr")).FirstElementChild!.TextContent));

        var reopened = ctx.Render<Details>(p => p.Add(x => x.UserID, user.UserID));
        reopened.WaitForAssertion(() => Assert.Contains("Product Creator", reopened.FindAll("table")[0].TextContent));
        reopened.Click("a[title=\"Edit this user's roles.\"]");
        // The saved role comes back checked when the dialog is reopened from a freshly rendered
        // Details.
        modal.WaitForAssertion(() => Assert.True(Row(modal, "Product Creator").QuerySelector("input")!.HasAttribute("checked")));
        Assert.False(Row(modal, "Administrator").QuerySelector("input")!.HasAttribute("checked"));
    }

    [Fact]
    public async Task GiveAUserProducts()
    {
        using var site = new Site();
        var services = site.Get<IServiceFactory>();
        var type = await services.CreateProductTypesService().Create(new() { Name = "Server" });
        await services.CreateProductsService().Create(new Product.CreateModel { Name = "Callisto Server", ProductTypeID = type.ID });
        await services.CreateProductsService().Create(new Product.CreateModel { Name = "Callisto Client", ProductTypeID = type.ID });
        var user = await services.CreateUsersService().Create(new User.CreateModel { Name = "Ada" });
        using var ctx = site.Components();
        var modal = ctx.Render<ModalContainer>();
        var details = ctx.Render<Details>(p => p.Add(x => x.UserID, user.UserID));

        details.WaitForElement("a[title=\"Edit this user's products.\"]");
        details.Click("a[title=\"Edit this user's products.\"]");
        modal.WaitForAssertion(() => Row(modal, "Callisto Server"));
        // Each product row has more than one checkbox. The assertions below expect the second to
        // grant Product Administrator and the first to grant Product Reviewer.
        modal.On(() => Row(modal, "Callisto Server").QuerySelectorAll("input")[1].Change(true));
        modal.On(() => Row(modal, "Callisto Client").QuerySelectorAll("input")[0].Change(true));
        modal.Submit("form");
        ShowsProducts(details);
        // Products are checked on the same Details after saving, and again on a newly rendered one
        // that has to load them from the API.
        ShowsProducts(ctx.Render<Details>(p => p.Add(x => x.UserID, user.UserID)));

        static void ShowsProducts(IRenderedComponent<Details> shown) => shown.WaitForAssertion(() =>
        {
            // The second table on Details lists products.
            var products = shown.FindAll("table")[1];
            Assert.Contains("Product Administrator", Row(products, "Callisto Server").TextContent);
            Assert.Contains("Product Reviewer", Row(products, "Callisto Client").TextContent);
        });
    }

    [Fact]
    public void AnAccessDeniedAnswerShowsTheAccessError()
    {
        // The predicate refuses every request, so each API call answers 403.
        using var site = Site.Refusing(request => true);
        using var ctx = site.Components();
        var index = ctx.Render<Users>();

        index.WaitForAssertion(() => Assert.Contains("You do not have access to this page.", index.Markup));
        // No table is rendered once access is refused.
        Assert.Empty(index.FindAll("table"));
    }

    [Fact]
    public void AnEmptyOrTooLongNameIsRefused()
    {
        using var site = new Site();
        var create = site.Get<CreateViewModel>();
        var update = site.Get<UpdateViewModel>();

        // 200 characters is the longest accepted name. For both view models, null and 201
        // characters fail while 200 passes.
        foreach (var (name, valid) in new[] { ((string)null, false), (new string('x', 201), false), (new string('x', 200), true) })
        {
            create.Name = update.Name = name;
            Assert.Equal(valid, Validator.TryValidateObject(create, new ValidationContext(create), null, validateAllProperties: true));
            Assert.Equal(valid, Validator.TryValidateObject(update, new ValidationContext(update), null, validateAllProperties: true));
        }
    }

    [Fact]
    public async Task ARefusalIsShownAsAnErrorToast()
    {
        using var site = new Site();
        var toasts = new List<ToastOptions>();
        // Every toast shown is collected, so the Single below also catches extra ones.
        site.Get<IToastService>().OnShow += toasts.Add;
        var index = site.Get<IndexViewModel>();
        await index.Load();

        // index.Add opens the create dialog and awaits it. ThroughModal fills the create view
        // model in the meantime, then waits for Add to finish.
        await site.ThroughModal<CreateViewModel>(index.Add, async create =>
        {
            create.Name = new string('x', 201);
            await create.Save();
        });

        var toast = Assert.Single(toasts);
        Assert.Equal(ToastLevel.Error, toast.ToastLevel);
        // The message is expected to name the 200-character limit.
        Assert.Contains("200", toast.Message);
        // After the failed save, the list stays empty.
        Assert.Empty(index.Summaries);
    }

    /// <summary>
    /// Looks in the first table the component renders.
    /// </summary>
    private static AngleSharp.Dom.IElement Row<T>(IRenderedComponent<T> cut, string name) where T : Microsoft.AspNetCore.Components.IComponent => Row(cut.Find("table"), name);

    /// <summary>
    /// Assert.Single throws unless exactly one row's trimmed first cell equals name. That is what
    /// lets callers use Row inside WaitForAssertion to wait for a row to appear.
    /// </summary>
    private static AngleSharp.Dom.IElement Row(AngleSharp.Dom.IElement table, string name) =>
        Assert.Single(table.QuerySelectorAll("tbody tr"), x => x.FirstElementChild!.TextContent.Trim() == name);
}
