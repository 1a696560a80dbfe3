/*
 * Tests the dependencies report. Picking a report type and a dependency lists the product versions
 * that use it, the page can be opened straight from its route values, and a refused report request
 * becomes an error toast. Data is seeded through the site's services and Record.Version before
 * anything renders.
 */
using Bunit;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Reports;
using Callisto.CompatibilityMatrix.Site.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Dependency = Callisto.CompatibilityMatrix.Shared.Model.Config.Dependency;
using DependenciesPage = Callisto.CompatibilityMatrix.Site.Pages.Reports.Dependencies;
using Dbms = Callisto.CompatibilityMatrix.Shared.Model.Config.Dbms;
using Part = Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms;

namespace Callisto.CompatibilityMatrix.Tests.Reports;

public class DependenciesTests
{
    [Fact]
    public async Task ChooseAReportTypeAndADependencyToSeeTheVersionsUsingIt()
    {
        using var site = new Site();
        var services = site.Get<IServiceFactory>();
        var dbms = await services.CreateDbmsesService().Create(new Dbms.CreateRequest { Name = "SQL Server 2022" });
        await services.CreateDbmsesService().Create(new Dbms.CreateRequest { Name = "Oracle 19c" });
        var used = await Record.Version(site, "Callisto Desktop", "3.1");
        // Only the Desktop version uses SQL Server 2022, with notes the report should show; the
        // Mobile version and Oracle 19c stay unused, which is what proves the filtering.
        await services.CreateProductVersionEnterpriseDatabaseServerDbmsesService().Create(used.ProductID, used.ProductVersionID,
            new Part.CreateModel { DbmsID = dbms.ID, Notes = "CU12 or later" });
        await Record.Version(site, "Callisto Mobile", "7.0");

        using var ctx = site.Components();
        ctx.AddAuthorization();
        var cut = ctx.Render<Dependencies>();

        cut.Change("select", "EnterpriseDatabaseServerDbms");
        // Choosing the report type fills the second select with the DBMSes, including the unused
        // one.
        cut.WaitForAssertion(() => Assert.Contains("Oracle 19c", cut.FindAll("select")[1].TextContent));
        cut.On(() => cut.FindAll("select")[1].Change(dbms.ID.ToString()));

        cut.WaitForAssertion(() => Assert.Contains("CU12 or later", cut.Markup));
        // The second heading names the product whose version uses the DBMS.
        Assert.Equal("Callisto Desktop", cut.FindAll("h3")[1].TextContent);
        Assert.Contains("3.1", cut.Find("tbody").TextContent);
        Assert.DoesNotContain("Callisto Mobile", cut.Markup);
        // The choices are written into the URL as the report type and the dependency ID.
        Assert.EndsWith($"Reports/Dependencies/EnterpriseDatabaseServerDbms/{dbms.ID}", ctx.Services.GetRequiredService<NavigationManager>().Uri);
    }

    [Fact]
    public async Task ADependencyNoVersionUsesShowsNoDependencies()
    {
        using var site = new Site();
        var dbms = await site.Get<IServiceFactory>().CreateDbmsesService().Create(new Dbms.CreateRequest { Name = "PostgreSQL 16" });

        using var ctx = site.Components();
        // Route values passed as parameters preselect the dependency and run the report, which
        // finds no versions using it.
        var cut = ctx.Render<DependenciesPage>(p => p
            .Add(x => x.ReportTypeName, "EnterpriseDatabaseServerDbms").Add(x => x.DependencyID, dbms.ID));

        cut.WaitForAssertion(() => Assert.Contains("No Dependencies", cut.Find(".alert-warning").TextContent));
        Assert.True(cut.FindAll("option").Single(x => x.TextContent == "PostgreSQL 16").HasAttribute("selected"));
    }

    [Fact]
    public async Task ARefusedReportIsShownAsAnErrorToast()
    {
        // Only paths under /reports are refused, so creating the dependency still works.
        using var site = Site.Refusing(request => request.Path.StartsWithSegments("/reports"));
        await site.Get<IServiceFactory>().CreateDependenciesService().Create(new Dependency.CreateRequest { Description = ".NET 10 Runtime" });

        using var ctx = site.Components();
        var toasts = new List<ToastOptions>();
        // The toast service from the component container is subscribed before rendering, so the
        // toast raised on first load is caught.
        ctx.Services.GetRequiredService<IToastService>().OnShow += toasts.Add;
        var cut = ctx.Render<Dependencies>(p => p.Add(x => x.ReportTypeName, "Prerequisites").Add(x => x.DependencyID, 1));

        cut.WaitForAssertion(() => Assert.Single(toasts));
        var toast = toasts[0];
        Assert.Equal(ToastLevel.Error, toast.ToastLevel);
        Assert.Equal("An error occurred loading the report.", toast.Message);
        // The dependency choices load from elsewhere and still render after the report fails.
        cut.WaitForAssertion(() => Assert.Contains(".NET 10 Runtime", cut.Markup));
    }
}
