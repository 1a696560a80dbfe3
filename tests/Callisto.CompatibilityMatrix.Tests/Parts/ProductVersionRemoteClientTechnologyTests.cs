/*
 * Runs the shared ConfiguredItemPanel flow against the three remote client technology panels of a
 * version: application publishing products, DBMSes and operating systems. Each test seeds two
 * items by name through the matching service.
 */
using ApplicationPublishingProduct = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct;
using Dbms = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRemoteClientTechnologyDbms;
using OperatingSystem = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRemoteClientTechnologyOperatingSystem;

namespace Callisto.CompatibilityMatrix.Tests.Parts;

public class ProductVersionRemoteClientTechnologyTests
{
    [Fact]
    public Task AddListEditAndDeleteAnApplicationPublishingProduct() => ConfiguredItemPanel.AddListEditDelete<ApplicationPublishingProduct.Index>(
        (services, name) => services.CreateApplicationPublishingProductsService().Create(new() { Name = name }), "Citrix XenApp", "RemoteApp");

    /// <summary>
    /// DBMSes and operating systems come from the same services the enterprise panel tests use;
    /// only the panel rendered differs.
    /// </summary>
    [Fact]
    public Task AddListEditAndDeleteADbms() => ConfiguredItemPanel.AddListEditDelete<Dbms.Index>(
        (services, name) => services.CreateDbmsesService().Create(new() { Name = name }), "SQL Server 2019", "Oracle 19c");

    [Fact]
    public Task AddListEditAndDeleteAnOperatingSystem() => ConfiguredItemPanel.AddListEditDelete<OperatingSystem.Index>(
        (services, name) => services.CreateOperatingSystemsService().Create(new() { Name = name }), "Windows Server 2022", "Windows 11");
}
