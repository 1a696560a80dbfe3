/*
 * Contract for the enterprise ancillary server operating system entries of one product version,
 * addressed by product ID and version ID. Create returns a summary model, Update returns a details
 * model, and Get, Update and Delete also need the entry's own integer ID, so each entry is reached
 * through its parent product version.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionEnterpriseAncillaryServerOperatingSystemsService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionEnterpriseAncillaryServerOperatingSystemID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionEnterpriseAncillaryServerOperatingSystemID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionEnterpriseAncillaryServerOperatingSystemID);
}
