/*
 * Contract for the enterprise database server operating system entries of one product version,
 * addressed by product ID and version ID. Create returns a summary model, Update returns a details
 * model, and Get, Update and Delete also need the entry's own integer ID, so each entry is reached
 * through its parent product version.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionEnterpriseDatabaseServerOperatingSystemsService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionEnterpriseDatabaseServerOperatingSystemID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionEnterpriseDatabaseServerOperatingSystemID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionEnterpriseDatabaseServerOperatingSystemID);
}
