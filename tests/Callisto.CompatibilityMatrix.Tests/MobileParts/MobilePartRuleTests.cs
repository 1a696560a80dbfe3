/*
 * Checks rules of the product-version mobile part forms through their view models rather than
 * rendered markup. Both async tests build a mobile version with MobilePartTests.MobileVersion.
 * Each then opens a form with the modal service's Show inside site.ThroughModal and reads the
 * result back through IServiceFactory. The browser test also collects toasts by subscribing to
 * IToastService.OnShow.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using BESLicense = Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBESLicense;
using Browser = Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBrowser;
using BrowserUpsert = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileBrowser.Upsert;
using Note = Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileOfflineNetworkNote;
using NoteUpsert = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileOfflineNetworkNote.Upsert;

namespace Callisto.CompatibilityMatrix.Tests.MobileParts;

public class MobilePartRuleTests
{
    [Fact]
    public void AMobileBESLicenseMustBeChosen()
    {
        using var site = new Site();
        var upsert = site.Get<BESLicense.UpsertViewModel>();
        bool Valid() => Validator.TryValidateObject(upsert, new ValidationContext(upsert), null, validateAllProperties: true);

        // A fresh upsert has no license chosen and fails. A random Guid passes, so the rule checks
        // that a license is chosen, not that it exists in the configuration.
        Assert.False(Valid());
        upsert.MobileBESLicenseID = Guid.NewGuid();
        Assert.True(Valid());
    }

    [Fact]
    public async Task AnItemTheConfigurationDoesNotHoldIsRefusedWithAnErrorToast()
    {
        using var site = new Site();
        var (productID, productVersionID) = await MobilePartTests.MobileVersion(site);
        var toasts = new List<ToastOptions>();
        // Toasts are captured from the service's event instead of rendered, so no ToastContainer
        // is needed.
        site.Get<IToastService>().OnShow += toasts.Add;

        await site.ThroughModal<Browser.UpsertViewModel>(() => site.Get<IModalService>().Show<BrowserUpsert>("Add Mobile Browser"), async upsert =>
        {
            await upsert.Load(productID, productVersionID, null);
            // No mobile browsers are configured, so nothing can be picked, and the save goes out
            // with the empty ID that the message below names.
            Assert.Empty(upsert.SelectableMobileBrowsers);
            await upsert.Save();
        });

        var toast = Assert.Single(toasts);
        Assert.Equal(ToastLevel.Error, toast.ToastLevel);
        Assert.Equal($"There is no Mobile Browser with the ID {Guid.Empty}.", toast.Message);
        // The refused save leaves the version with no browser parts.
        Assert.Empty(await site.Get<IServiceFactory>().CreateProductVersionMobileBrowsersService().List(productID, productVersionID));
    }

    [Fact]
    public async Task EachNewOfflineNetworkNoteIsKeptUnderItsOwnID()
    {
        using var site = new Site();
        var (productID, productVersionID) = await MobilePartTests.MobileVersion(site);
        // Each note gets its own modal, and the form is loaded with a null third argument before
        // it is saved.
        foreach (var notes in new[] { "No signal", "Airplane mode" })
            await site.ThroughModal<Note.UpsertViewModel>(() => site.Get<IModalService>().Show<NoteUpsert>("Add"), async upsert =>
            {
                await upsert.Load(productID, productVersionID, null);
                upsert.Notes = notes;
                await upsert.Save();
            });

        var listed = await site.Get<IServiceFactory>().CreateProductVersionMobileOfflineNetworkNotesService().List(productID, productVersionID);
        Assert.Equal(new[] { "No signal", "Airplane mode" }, listed.Select(x => x.Notes));
        // Both notes are listed in the order they were added, and their IDs are non-empty and
        // distinct. Two notes sharing an ID, or saved with Guid.Empty, would give a count below 2.
        Assert.Equal(2, listed.Select(x => x.ProductVersionMobileOfflineNetworkNoteID).Where(x => x != Guid.Empty).Distinct().Count());
    }
}
