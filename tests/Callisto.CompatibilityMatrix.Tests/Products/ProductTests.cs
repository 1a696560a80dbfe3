/*
 * Tests product administration end to end through bUnit: the product list and its modal form, a
 * product's versions with edit and clone, the panels a version shows for its product type,
 * view-model validation, and the error toast for a refused save. Products and versions are seeded
 * through the site's services or the Catalog helpers. Forms open in the modal container that
 * ctx.Modals renders, so form steps and checks go to modals while list checks go to the page.
 */
using System.ComponentModel.DataAnnotations;
using Bunit;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Product = Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product;
using ProductsPage = Callisto.CompatibilityMatrix.Site.Pages.Administration.Products.Products.Index;
using ProductPage = Callisto.CompatibilityMatrix.Site.Pages.Administration.Products.Products.Details;
using Revision = Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRevision;
using Version = Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion;
using VersionDetails = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion.Details;
using VersionPage = Callisto.CompatibilityMatrix.Site.Pages.Administration.Products.Products.Versions.Details;

namespace Callisto.CompatibilityMatrix.Tests.Products;

public class ProductTests
{
    [Fact]
    public async Task AddListEditAndOpenAProduct()
    {
        using var site = new Site();
        // The product type exists before the page renders so the Add form's select can offer it.
        var type = await site.Get<IServiceFactory>().CreateProductTypesService().Create(new() { Name = "Enterprise" });
        await using var ctx = site.Components();
        var modals = ctx.Modals();
        var list = ctx.Render<ProductsPage>();

        list.Click("a[title='Add a new product.']");
        modals.WaitForAssertion(() => Assert.Contains("Enterprise", modals.Find("select").TextContent));
        modals.Change("input.form-control", "Acme Suite");
        // The type is chosen by value, which is its ID.
        modals.Change("select", type.ID.ToString());
        modals.Submit("form");
        list.WaitForAssertion(() => Assert.Equal("Acme Suite", list.Find("tbody td:nth-child(2)").TextContent));

        list.Click("a[title='Edit this product.']");
        modals.WaitForAssertion(() => Assert.Equal("Acme Suite", modals.Find("input.form-control").GetAttribute("value")));
        modals.Change("input.form-control", "Acme Platform");
        modals.Submit("form");
        list.WaitForAssertion(() => Assert.Equal("Acme Platform", list.Find("tbody td:nth-child(2)").TextContent));

        list.Click("tbody tr.interactive");
        // Expanding the row shows details, the first four of which are 1, the edited name, the
        // type name and No.
        list.WaitForAssertion(() => Assert.Equal(["1", "Acme Platform", "Enterprise", "No"], list.FindAll("tr.child-content dd").Take(4).Select(x => x.TextContent)));
    }

    [Fact]
    public async Task AddEditCloneAndOpenAVersion()
    {
        using var site = new Site();
        var productID = await Catalog.Product(site, "Enterprise", "Acme Suite");
        await using var ctx = site.Components();
        var modals = ctx.Modals();
        var product = ctx.Render<ProductPage>(p => p.Add(x => x.ProductID, productID));

        product.WaitForAssertion(() => Assert.Equal("Acme Suite", product.FindAll("dd")[1].TextContent));
        product.Click("a[title='Add a new version to this product.']");
        modals.WaitForElement("form");
        // Inputs are picked by position: the first text box takes the name, the second the
        // version, and the third radio the value Everyone that later appears in the details.
        modals.On(() => modals.FindAll("input.form-control")[0].Change("Spring release"));
        modals.On(() => modals.FindAll("input.form-control")[1].Change("2.1"));
        modals.On(() => modals.FindAll("input[type=radio]")[2].Change("Everyone"));
        modals.Submit("form");
        // Skip(1) passes the first cell, leaving the version and then the name.
        product.WaitForAssertion(() => Assert.Equal(["2.1", "Spring release"], product.FindAll("tbody tr.interactive td").Skip(1).Take(2).Select(x => x.TextContent)));

        product.Click("a[title='Edit this version.']");
        modals.WaitForAssertion(() => Assert.Equal("Spring release", modals.Find("input.form-control").GetAttribute("value")));
        modals.Change("input.form-control", "Autumn release");
        modals.Submit("form");
        product.WaitForAssertion(() => Assert.Equal("Autumn release", product.Find("tbody tr.interactive td:nth-child(3)").TextContent));

        product.Click("a[title='Clone this version.']");
        // Cloning adds a second row with the same version number.
        product.WaitForAssertion(() => Assert.Equal(["2.1", "2.1"], product.FindAll("tbody tr.interactive td:nth-child(2)").Select(x => x.TextContent)));

        // The first listed version is the original, as its Autumn release name in the details
        // below shows.
        var versionID = (await site.Get<IServiceFactory>().CreateProductVersionsService().List(productID)).First().ProductVersionID;
        var version = ctx.Render<VersionPage>(p => p.Add(x => x.ProductID, productID).Add(x => x.ProductVersionID, versionID));
        // The first six details are the ID, the version, the edited name, N/A, the radio value
        // Everyone and No.
        version.WaitForAssertion(() => Assert.Equal([versionID.ToString(), "2.1", "Autumn release", "N/A", "Everyone", "No"],
            version.FindAll("dd").Take(6).Select(x => x.TextContent)));
    }

    [Fact]
    public async Task AVersionShowsThePanelsOfItsProductsType()
    {
        using var site = new Site();
        var (genericID, genericVersionID) = await Catalog.Version(site, "Enterprise", "Acme Suite", "1.0");
        var (mobileID, mobileVersionID) = await Catalog.Version(site, "Mobile", "Acme Go", "1.0");
        await using var ctx = site.Components();

        // Renders a version's details and returns the panel header texts once any appear.
        string[] Panels(int productID, int productVersionID)
        {
            var cut = ctx.Render<VersionDetails>(p => p.Add(x => x.ProductID, productID).Add(x => x.ProductVersionID, productVersionID));
            cut.WaitForAssertion(() => Assert.NotEmpty(cut.FindAll(".panel-header")));
            return cut.FindAll(".panel-header").Select(x => x.TextContent).ToArray();
        }

        // A version of an Enterprise product shows the enterprise panels and revisions but neither
        // Mobile Browsers nor Tools, while a version of a Mobile product shows Mobile Browsers and
        // no enterprise DBMS panel.
        var generic = Panels(genericID, genericVersionID);
        Assert.Contains("Enterprise Client DBMSes", generic);
        Assert.Contains("Revisions", generic);
        Assert.DoesNotContain("Mobile Browsers", generic);
        Assert.DoesNotContain("Tools", generic);

        var mobile = Panels(mobileID, mobileVersionID);
        Assert.Contains("Mobile Browsers", mobile);
        Assert.DoesNotContain("Enterprise Client DBMSes", mobile);
    }

    [Fact]
    public void TheFormsRefuseMissingNamesVersionsAndDates()
    {
        using var site = new Site();

        // Collects the member names of every failed validation, sorted so the expected arrays need
        // not follow attribute order.
        static IEnumerable<string> Refused(object vm)
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(vm, new ValidationContext(vm), results, validateAllProperties: true);
            return results.SelectMany(x => x.MemberNames).Order();
        }

        var product = site.Get<Product.CreateViewModel>();
        Assert.Equal(["Name"], Refused(product));
        // A 201-character name is still refused, so the rule covers length as well as presence.
        product.Name = new string('x', 201);
        Assert.Equal(["Name"], Refused(product));
        product.Name = "Acme Suite";
        Assert.Empty(Refused(product));

        var version = site.Get<Version.CreateViewModel>();
        Assert.Equal(["Name", "Version"], Refused(version));

        var revision = site.Get<Revision.CreateViewModel>();
        // A new revision already has a RevisionDT, so that member is refused only once it is
        // cleared.
        Assert.Equal(["Notes", "RevisedBy"], Refused(revision));
        revision.RevisionDT = null;
        Assert.Equal(["Notes", "RevisedBy", "RevisionDT"], Refused(revision));
    }

    [Fact]
    public async Task ARefusedSaveIsShownAsAnErrorToast()
    {
        using var site = new Site();
        var toasts = new List<ToastOptions>();
        // Toasts are captured from the site's toast service instead of from rendered markup.
        site.Get<IToastService>().OnShow += toasts.Add;
        var index = site.Get<Product.IndexViewModel>();
        await index.Load();

        // The save sends no product type, so the site rejects ProductType 0; the list stays empty
        // and a single error toast carries the message.
        await site.ThroughModal<Product.CreateViewModel>(index.Add, async create =>
        {
            create.Name = "Acme Suite";
            await create.Save();
        });

        Assert.Empty(index.Summaries);
        var toast = Assert.Single(toasts);
        Assert.Equal((ToastLevel.Error, "ProductType 0 does not exist."), (toast.ToastLevel, toast.Message));
    }
}
