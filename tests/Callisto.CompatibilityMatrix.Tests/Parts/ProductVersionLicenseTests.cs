/*
 * Runs the shared ConfiguredItemPanel flow against a version's license panel, with two licenses
 * created by name through the licenses service.
 */
using License = Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionLicense;

namespace Callisto.CompatibilityMatrix.Tests.Parts;

public class ProductVersionLicenseTests
{
    [Fact]
    public Task AddListEditAndDeleteALicense() => ConfiguredItemPanel.AddListEditDelete<License.Index>(
        (services, name) => services.CreateLicensesService().Create(new() { Name = name }), "Per Seat", "Site");
}
