/*
 * Drives the Virtualization view models directly, without rendering any markup. The index loads,
 * and Add and Edit each open a modal whose view model site.ThroughModal passes to the callback.
 * The saved change is then checked on the same item, on a freshly loaded index and on the details
 * view model. A separate test checks that a create form, as the services hand it out, fails
 * validation.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.Virtualization;

namespace Callisto.CompatibilityMatrix.Tests.Config;

public class VirtualizationTests
{
    [Fact]
    public async Task AddListRenameAndOpenAVirtualization()
    {
        using var site = new Site();
        var index = site.Get<IndexViewModel>();
        await index.Load();

        await site.ThroughModal<CreateViewModel>(index.Add, async create =>
        {
            create.Product = "VMware ESXi";
            await create.Save();
        });

        // Single also asserts that the index holds exactly one item after the save.
        var item = Assert.Single(index.Items);
        Assert.Equal("VMware ESXi", item.Product);

        await site.ThroughModal<UpdateViewModel>(item.Edit, async update =>
        {
            await update.Load(item.ID);
            Assert.Equal("VMware ESXi", update.Product);
            update.Product = "Hyper-V";
            await update.Save();
        });
        // The edit's save has already updated the listed item object itself, before any reload.
        Assert.Equal("Hyper-V", item.Product);

        var reloaded = site.Get<IndexViewModel>();
        await reloaded.Load();
        Assert.Equal("Hyper-V", Assert.Single(reloaded.Items).Product);

        var details = site.Get<DetailsViewModel>();
        await details.Load(item.ID);
        Assert.Equal("Hyper-V", details.Product);
    }

    [Fact]
    public void AnEmptyNameIsRefused()
    {
        using var site = new Site();
        var create = site.Get<CreateViewModel>();

        Assert.False(Validator.TryValidateObject(create, new ValidationContext(create), null, validateAllProperties: true));
    }
}
