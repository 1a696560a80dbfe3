/*
 * Checks a version's lifecycle policy panel and the rules of its view models. The first test runs
 * the shared ConfiguredItemPanel flow with an extra step that sets the support end date on the
 * form's MudBlazor date picker, expecting it shown as 31/Jan/2030. The second seeds four named
 * policies and walks the Add form through several of them, checking the warnings and the date
 * requirement. The third validates the create and update view models directly by policy ID.
 */
using System.ComponentModel.DataAnnotations;
using Bunit;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLifecyclePolicy;
using MudBlazor;
using LifecyclePolicy = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionLifecyclePolicy;

namespace Callisto.CompatibilityMatrix.Tests.Parts;

public class ProductVersionLifecyclePolicyTests
{
    private static readonly string[] Policies = { "Fixed", "Modern", "Frequent Updates", "Until End-of-Life" };

    [Fact]
    public Task AddListEditAndDeleteALifecyclePolicy() => ConfiguredItemPanel.AddListEditDelete<LifecyclePolicy.Index>(
        (services, name) => services.CreateLifecyclePoliciesService().Create(new() { Name = name }), "Fixed", "Modern",
        async page =>
        {
            // The date is set through the picker's DateChanged callback, run via the rendered
            // component's InvokeAsync so the change happens on the renderer's dispatcher.
            var picker = page.WaitForComponent<MudDatePicker>();
            await picker.InvokeAsync(() => picker.Instance.DateChanged.InvokeAsync(new DateTime(2030, 1, 31)));
        }, "31/Jan/2030");

    [Fact]
    public async Task TheFormAsksForWhatEachPolicyNeeds()
    {
        using var site = new Site();
        foreach (var name in Policies)
            await site.Get<IServiceFactory>().CreateLifecyclePoliciesService().Create(new() { Name = name });
        await using var ctx = site.Components();
        var page = await ConfiguredItemPanel.Render<LifecyclePolicy.Index>(site, ctx);
        page.Click("a[title^='Add']");

        page.Choose("Frequent Updates");
        page.WaitForAssertion(() => Assert.Contains("all other lifecycle policies will be removed", page.Find(".alert").TextContent));
        // Frequent Updates shows a warning and no date picker.
        Assert.Empty(page.FindComponents<MudDatePicker>());

        page.Choose("Until End-of-Life");
        page.WaitForAssertion(() => Assert.Contains("Any existing Frequent Update policy will be removed", page.Find(".alert").TextContent));
        Assert.Contains("Until Product End-of-Life", page.Find(".modal-body").TextContent);

        page.Choose("Fixed");
        // Fixed with no date fails validation, so nothing is saved or listed.
        page.Submit("form");
        page.WaitForAssertion(() => Assert.Contains("The Support End Date field is required.", page.Find(".validation-errors").TextContent));
        Assert.Empty(page.Listed());
    }

    [Fact]
    public void ASupportEndDateIsRequiredForPolicies1And2Only()
    {
        using var site = new Site();
        // Each case is a policy ID, a support end date and the expected validity: IDs 1 and 2 need
        // a date, 3 and 4 do not, and ID 1 with today's date passes.
        foreach (var (policy, date, valid) in new (int, DateTime?, bool)[] { (1, null, false), (2, null, false), (3, null, true), (4, null, true), (1, DateTime.Today, true) })
        {
            var create = site.Get<CreateViewModel>();
            (create.LifecyclePolicyID, create.SupportEndDT) = (policy, date);
            var update = site.Get<UpdateViewModel>();
            (update.LifecyclePolicyID, update.SupportEndDT) = (policy, date);

            // The create and update view models must apply the same rule, so both are checked in
            // each case.
            Assert.Equal(valid, Validator.TryValidateObject(create, new ValidationContext(create), null, validateAllProperties: true));
            Assert.Equal(valid, Validator.TryValidateObject(update, new ValidationContext(update), null, validateAllProperties: true));
        }
    }
}
