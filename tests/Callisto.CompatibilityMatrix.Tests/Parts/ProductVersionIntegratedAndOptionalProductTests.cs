/*
 * Runs the shared ConfiguredItemPanel add, list, edit and delete flow against a version's
 * integrated-product and optional-product panels, each seeded through its own service with the two
 * names passed.
 */
using IntegratedProduct = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionIntegratedProduct;
using OptionalProduct = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionOptionalProduct;

namespace Callisto.CompatibilityMatrix.Tests.Parts;

public class ProductVersionIntegratedAndOptionalProductTests
{
    [Fact]
    public Task AddListEditAndDeleteAnIntegratedProduct() => ConfiguredItemPanel.AddListEditDelete<IntegratedProduct.Index>(
        (services, name) => services.CreateIntegratedProductsService().Create(new() { Name = name }), "Exchange", "SharePoint");

    [Fact]
    public Task AddListEditAndDeleteAnOptionalProduct() => ConfiguredItemPanel.AddListEditDelete<OptionalProduct.Index>(
        (services, name) => services.CreateOptionalProductsService().Create(new() { Name = name }), "Reporting", "Archiving");
}
