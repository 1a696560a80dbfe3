/*
 * Contract for the operating system entries of a product version, with the parent product and
 * version IDs on every call. Create returns the lighter SummaryModel while Get and Update return
 * DetailsModel, so a caller needing full data after creating would call Get.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionRemoteClientTechnologyOperatingSystemsService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionRemoteClientTechnologyOperatingSystemID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionRemoteClientTechnologyOperatingSystemID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionRemoteClientTechnologyOperatingSystemID);
}
