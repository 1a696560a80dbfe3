/*
 * Contract for the enterprise client operating system entries of one product version, addressed by
 * product ID and version ID. Create returns a summary model, Update returns a details model, and
 * Get, Update and Delete take the entry's own integer ID as a third key.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionEnterpriseClientOperatingSystemsService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionEnterpriseClientOperatingSystemID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionEnterpriseClientOperatingSystemID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionEnterpriseClientOperatingSystemID);
}
