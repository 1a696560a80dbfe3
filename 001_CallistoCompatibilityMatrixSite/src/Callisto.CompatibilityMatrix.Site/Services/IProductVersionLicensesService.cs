/*
 * Contract for the licenses of one product version, addressed by product ID and version ID. Create
 * returns a summary model, Update returns a details model, and Get, Update and Delete take the
 * license entry's integer ID.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLicense;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionLicensesService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionLicenseID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionLicenseID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionLicenseID);
}
