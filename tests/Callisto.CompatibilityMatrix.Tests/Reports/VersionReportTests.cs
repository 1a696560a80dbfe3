/*
 * Checks the single version report. The page must show the version's release date, its lifecycle
 * policy, a link carrying productIDs and its dependencies. A section named in
 * Reports:HiddenSections must stay off the page even though the reports service still returns it.
 * The view model's choice of latest policy and its wording are tested without rendering anything.
 * An unknown version ID must end in the page's error alert.
 */
using Bunit;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Reports;
using Configured = Callisto.CompatibilityMatrix.Shared.Model.Config;
using ProductModels = Callisto.CompatibilityMatrix.Shared.Model.Products;
using VersionPage = Callisto.CompatibilityMatrix.Site.Pages.Reports.Version;

namespace Callisto.CompatibilityMatrix.Tests.Reports;

public class VersionReportTests
{
    [Fact]
    public async Task AVersionsReportShowsWhatWasRecordedButTheHiddenSections()
    {
        // Reports:HiddenSections:0 is the first entry of a configuration list. Naming Licenses
        // here is what should keep the recorded license out of the markup.
        using var site = new Site(settings: new Dictionary<string, string> { ["Reports:HiddenSections:0"] = "Licenses" });
        var services = site.Get<IServiceFactory>();
        // The release date 1 March 2024 is expected on the page as 01/Mar/2024.
        var version = await Record.Version(site, "Callisto Server", "4.2", new DateTime(2024, 3, 1));
        await Record.LifecyclePolicies(site);
        var until = new DateTime(2027, 12, 31);
        await Record.LifecyclePolicy(site, version, 1, until);
        var dependency = await services.CreateDependenciesService().Create(new Configured.Dependency.CreateRequest { Description = ".NET 10 Runtime" });
        await services.CreateProductVersionDependenciesService().Create(version.ProductID, version.ProductVersionID,
            new ProductModels.ProductVersionDependency.CreateModel { DependencyID = dependency.ID, Notes = "x64 only" });
        var license = await services.CreateLicensesService().Create(new Configured.License.CreateRequest { Name = "Concurrent Seats" });
        await services.CreateProductVersionLicensesService().Create(version.ProductID, version.ProductVersionID,
            new ProductModels.ProductVersionLicense.CreateModel { LicenseID = license.ID });

        using var ctx = site.Components();
        var cut = ctx.Render<VersionPage>(p => p.Add(x => x.ProductID, version.ProductID).Add(x => x.ProductVersionID, version.ProductVersionID));

        cut.WaitForAssertion(() => Assert.Equal("Callisto Server 4.2", cut.Find("h4").TextContent));
        Assert.Contains("01/Mar/2024", cut.Markup);
        // Splitting with a null separator breaks on any whitespace. Rejoining with single spaces
        // removes the markup's line breaks and indentation before the comparison.
        var policy = cut.FindAll("dd").Single(x => x.TextContent.Contains("Full Fixes Support")).TextContent.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal($"Full Fixes Support (until {until:dd/MMM/yyyy})", string.Join(" ", policy));
        // The first link in the details carries the product's ID as productIDs, the same query the
        // lifecycle policies page reads.
        Assert.Contains($"productIDs={version.ProductID}", cut.Find("dd a").GetAttribute("href"));
        Assert.Contains(".NET 10 Runtime", cut.Markup);
        Assert.Contains("x64 only", cut.Markup);
        // The reports service still returns exactly one license, so its absence from the page
        // comes from the hidden-section setting.
        Assert.Single((await services.CreateReportsService().Version(version.ProductVersionID)).Licenses);
        Assert.DoesNotContain("Concurrent Seats", cut.Markup);
    }

    [Fact]
    public void TheLatestLifecyclePolicyAndItsText()
    {
        using var site = new Site();
        // The view model comes straight from the site's services, with no component rendered.
        var report = site.Get<VersionViewModel>();
        ProductModels.ProductVersionLifecyclePolicy.DetailsModel Policy(string name, DateTime? until) =>
            new() { SupportEndDT = until, LifecyclePolicy = new Configured.LifecyclePolicy.SummaryModel { Name = name } };
        var longTerm = Policy("Long-Term Fixes Support", new DateTime(2028, 6, 30));
        var discontinued = Policy("Discontinued", new DateTime(2025, 1, 15));
        var frequent = Policy("Frequent Updates", null);

        // Discontinued ends on 15 Jan 2025 and Long-Term on 30 Jun 2028, and the 2028 one is
        // expected as latest. A discontinued policy is described with "on", the others with
        // "until".
        report.LifecyclePolicies = new[] { discontinued, longTerm };
        Assert.Same(longTerm, report.LatestLifecyclePolicy);
        Assert.Equal($"(until {longTerm.SupportEndDT:dd/MMM/yyyy})", report.GetLifecyclePolicyDescription(longTerm));
        Assert.True(report.IsLifecyclePolicyDiscontinued(discontinued));
        Assert.Equal($"(on {discontinued.SupportEndDT:dd/MMM/yyyy})", report.GetLifecyclePolicyDescription(discontinued));

        // Frequent Updates has no end date. It is expected to be latest over a dated policy, and
        // to get no description at all.
        report.LifecyclePolicies = new[] { longTerm, frequent };
        Assert.Same(frequent, report.LatestLifecyclePolicy);
        Assert.Null(report.GetLifecyclePolicyDescription(frequent));
        Assert.False(report.IsLifecyclePolicyDiscontinued(frequent));
    }

    [Fact]
    public void AnUnknownVersionShowsTheError()
    {
        using var site = new Site();
        using var ctx = site.Components();
        // Version 99 was never recorded in this Site's empty API.
        var cut = ctx.Render<VersionPage>(p => p.Add(x => x.ProductID, 1).Add(x => x.ProductVersionID, 99));

        // The wait is set to 10 seconds here, matching the default that Site.Components sets.
        cut.WaitForAssertion(() => Assert.Equal("An error occurred loading the report.", cut.Find(".alert-danger").TextContent), TimeSpan.FromSeconds(10));
    }
}
