/*
 * Makes an existing product a tool group through the ToolGroup panel, assigns it a second product,
 * and reads both back on the group's Details page. The setup calls IServiceFactory directly to
 * create one product type and two products of that type, which the add form's select then offers.
 * The panel and its modal are driven as in the other panel tests: hold the click's task, fill and
 * submit the form, then await the task. The final page is rendered by the suite's ProductID, so it
 * reads the group independently of the panel.
 */
using Bunit;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Microsoft.AspNetCore.Components;
using Index = Callisto.CompatibilityMatrix.Site.Components.Config.ToolGroup.Index;
using Page = Callisto.CompatibilityMatrix.Site.Pages.Administration.Config.ToolGroups.Details;
using Product = Callisto.CompatibilityMatrix.Shared.Model.Products.Product;
using ProductType = Callisto.CompatibilityMatrix.Shared.Model.Config.ProductType;

namespace Callisto.CompatibilityMatrix.Tests.Config;

public class ToolGroupTests
{
    [Fact]
    public async Task MakeAProductAToolGroupAndChooseItsProducts()
    {
        using var site = new Site();
        var services = site.Get<IServiceFactory>();
        // Both products get this type. The group's details later show the type name Tools.
        var type = await services.CreateProductTypesService().Create(new ProductType.CreateRequest { Name = "Tools" });
        var suite = await services.CreateProductsService().Create(new Product.CreateModel { Name = "Admin Suite", ProductTypeID = type.ID });
        await services.CreateProductsService().Create(new Product.CreateModel { Name = "Log Viewer", ProductTypeID = type.ID });

        using var ctx = site.Components();
        var modal = ctx.Render<ModalContainer>();
        var panel = ctx.Render<Index>();
        panel.WaitForAssertion(() => Assert.Empty(panel.FindAll(".spinner-overlay")));

        var adding = panel.InvokeAsync(() => panel.Find("a[title^='Add']").ClickAsync(new()));
        // Log Viewer appearing in the select's text means the product list has loaded into the
        // form, so a choice can be made.
        modal.WaitForAssertion(() => Assert.Contains("Log Viewer", modal.Find("select").TextContent));
        // The option value is the product's ID as text. Choosing the suite makes that product the
        // group.
        await modal.InvokeAsync(() => modal.Find("select").ChangeAsync(new ChangeEventArgs { Value = suite.ProductID.ToString() }));
        await modal.Find("form").SubmitAsync();
        await adding;
        // The panel lists the new group under the chosen product's name.
        panel.WaitForAssertion(() => Assert.Equal("Admin Suite", panel.Find("tr.interactive td:nth-child(2)").TextContent.Trim()));

        await panel.InvokeAsync(() => panel.Find("tr.interactive").ClickAsync(new()));
        panel.WaitForAssertion(() => Assert.Contains("Tools", panel.Find("tr.child-content dl").TextContent));
        // The title prefix "Edit the products" picks the link for the group's member products
        // rather than the general Edit link.
        var editing = panel.InvokeAsync(() => panel.Find("a[title^='Edit the products']").ClickAsync(new()));
        // The modal lists candidate products in a table. Its first cell must read Log Viewer
        // before the checkbox is ticked.
        modal.WaitForAssertion(() => Assert.Equal("Log Viewer", modal.Find("tbody td").TextContent));
        await modal.InvokeAsync(() => modal.Find("input[type=checkbox]").ChangeAsync(new ChangeEventArgs { Value = true }));
        await modal.Find("form").SubmitAsync();
        await editing;
        panel.WaitForAssertion(() => Assert.Equal("Log Viewer", panel.Find("tr.child-content tbody td").TextContent));

        // Renders the Details page with the suite's ProductID as its parameter.
        var page = ctx.Render<Page>(p => p.Add(x => x.ProductID, suite.ProductID));
        page.WaitForAssertion(() =>
        {
            Assert.Contains("Admin Suite", page.Find("dl").TextContent);
            Assert.Equal("Log Viewer", page.Find("tbody td").TextContent);
        });
    }
}
