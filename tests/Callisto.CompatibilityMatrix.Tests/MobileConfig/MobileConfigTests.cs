/*
 * Covers the seven mobile configuration panels. It runs a shared add, rename, open and relist
 * script, checks the Name rules on every mobile create and update form, and checks the error shown
 * when an add is refused. The UI steps use Act's Click, Change, Submit and On, which find an
 * element and act on it in one dispatcher call and return synchronously. Every wait is given
 * Patience as its timeout.
 */
using System.ComponentModel.DataAnnotations;
using Bunit;
using Callisto.AspNetCore.Components.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Panels = Callisto.CompatibilityMatrix.Site.Components.Config;

namespace Callisto.CompatibilityMatrix.Tests.MobileConfig;

public class MobileConfigTests
{
    /// <summary>
    /// Used as the timeout of every wait in this class.
    /// </summary>
    private static readonly TimeSpan Patience = TimeSpan.FromSeconds(30);

    [Fact]
    public void AddRenameAndOpenABESLicense() => AddRenameAndOpen<Panels.MobileBESLicense.Index>("BES 10", "BES 12");

    [Fact]
    public void AddRenameAndOpenABrowser() => AddRenameAndOpen<Panels.MobileBrowser.Index>("Safari", "Chrome");

    /// <summary>
    /// The device form has a second input for a URL, and the device's details must link to that
    /// URL.
    /// </summary>
    [Fact]
    public void AddRenameAndOpenADevice() => AddRenameAndOpen<Panels.MobileDevice.Index>("iPhone 14", "iPhone 15", "https://www.apple.com/iphone/specs/");

    [Fact]
    public void AddRenameAndOpenANetwork() => AddRenameAndOpen<Panels.MobileNetwork.Index>("4G", "5G");

    [Fact]
    public void AddRenameAndOpenAnOperatingSystem() => AddRenameAndOpen<Panels.MobileOperatingSystem.Index>("iOS 17", "iOS 18");

    [Fact]
    public void AddRenameAndOpenARequirement() => AddRenameAndOpen<Panels.MobileRequirement.Index>("Camera", "Front camera");

    [Fact]
    public void AddRenameAndOpenAWhitelistDevice() => AddRenameAndOpen<Panels.MobileWhitelistDevice.Index>("Galaxy S23", "Galaxy S24");

    /// <summary>Adds an item through the panel's modal, renames it, opens its details, and lists it again from the API.</summary>
    private static void AddRenameAndOpen<TPanel>(string name, string rename, string url = null) where TPanel : IComponent
    {
        using var site = new Site();
        using var ctx = site.Components();
        var modal = ctx.Render<ModalContainer>();
        var panel = ctx.Render<TPanel>();
        // The spinner-border marks the panel's first load. Once it is gone, the Add link can be
        // clicked.
        panel.WaitForAssertion(() => Assert.Empty(panel.FindAll(".spinner-border")), Patience);

        panel.Click("a[title^='Add']");
        // Find throws until the modal's input renders, so this waits for the form to open.
        modal.WaitForAssertion(() => modal.Find("input"), Patience);
        // The name goes into the first input. An index into FindAll is used because the device
        // form has two inputs.
        modal.On(() => modal.FindAll("input")[0].Change(name));
        if (url is not null)
            modal.On(() => modal.FindAll("input")[1].Change(url));
        modal.Submit("form");
        // Waits until the panel lists the new name in the second cell of its row.
        panel.WaitForAssertion(() => Assert.Equal(name, panel.Find("tr.interactive td:nth-child(2)").TextContent), Patience);

        panel.Click("a[title^='Edit']");
        // The edit form must show the saved name before the rename, so the change is applied to
        // loaded data.
        modal.WaitForAssertion(() => Assert.Equal(name, modal.Find("input").GetAttribute("value")), Patience);
        modal.Change("input", rename);
        modal.Submit("form");
        panel.WaitForAssertion(() => Assert.Equal(rename, panel.Find("tr.interactive td:nth-child(2)").TextContent), Patience);

        panel.Click("tr.interactive");
        // Opening the row shows the name in the details' first dd. For a device, the link's href
        // must be the URL that was saved.
        panel.WaitForAssertion(() => Assert.Equal(rename, panel.Find("tr.child-content dd").TextContent), Patience);
        if (url is not null)
            Assert.Equal(url, panel.Find("tr.child-content dd a").GetAttribute("href"));

        // A second panel instance reads the list again, so the rename is confirmed from stored
        // data.
        var listed = ctx.Render<TPanel>();
        listed.WaitForAssertion(() => Assert.Equal(rename, listed.Find("tr.interactive td:nth-child(2)").TextContent), Patience);
    }

    [Fact]
    public void ANameIsRequiredAndAtMost200Characters()
    {
        using var site = new Site();
        // Finds every CreateViewModel and UpdateViewModel in the mobile config namespaces of the
        // site assembly and resolves each one from the Site's service provider. GetRequiredService
        // throws for any type that is not registered. The count of 14 matches seven mobile panels
        // with a create and an update form each.
        var forms = typeof(Callisto.CompatibilityMatrix.Site.Services.IServiceFactory).Assembly.GetTypes()
            .Where(x => x.Namespace?.StartsWith("Callisto.CompatibilityMatrix.Site.ViewModels.Config.Mobile") == true && x.Name is "CreateViewModel" or "UpdateViewModel")
            .Select(x => site.Get<IServiceProvider>().GetRequiredService(x))
            .ToList();
        Assert.Equal(14, forms.Count);

        foreach (var form in forms)
            foreach (var (name, valid) in new[] { ((string)null, false), ("", false), (new string('a', 201), false), (new string('a', 200), true) })
            {
                form.GetType().GetProperty("Name")!.SetValue(form, name);
                Assert.Equal(valid, Validator.TryValidateObject(form, new ValidationContext(form), null, validateAllProperties: true));
            }
    }

    [Fact]
    public void ARefusedAddIsShownAsAnErrorToastAndNothingIsListed()
    {
        // Every non-GET request is refused, so the first list load succeeds and the add's save
        // does not.
        using var site = Site.Refusing(request => !HttpMethods.IsGet(request.Method));
        using var ctx = site.Components();
        var toasts = ctx.Render<ToastContainer>();
        var modal = ctx.Render<ModalContainer>();
        var panel = ctx.Render<Panels.MobileNetwork.Index>();
        panel.WaitForAssertion(() => Assert.Empty(panel.FindAll(".spinner-border")), Patience);

        panel.Click("a[title^='Add']");
        modal.WaitForAssertion(() => modal.Find("input"), Patience);
        modal.Change("input", "4G");
        modal.Submit("form");

        // The refusal shows as a toast with the bg-danger class and this message.
        toasts.WaitForAssertion(() => Assert.Contains("You do not have access to this resource.", toasts.Find(".toast.bg-danger").TextContent), Patience);
        // Once the modal container has no input left, the form has closed after the failure.
        modal.WaitForAssertion(() => Assert.Empty(modal.FindAll("input")), Patience);
        Assert.Empty(panel.FindAll("tr.interactive"));
        // The error toast must afterwards leave its visible state, so no .toast-visible element
        // remains.
        toasts.WaitForAssertion(() => Assert.Empty(toasts.FindAll(".toast-visible")), Patience);
    }
}
