/*
 * Contract for the enterprise ancillary server DBMS entries of one product version, addressed by
 * product ID and version ID. Create returns a summary model, Update returns a details model, and
 * Get, Update and Delete take the entry's own integer ID as a third key.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionEnterpriseAncillaryServerDbmsesService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionEnterpriseAncillaryServerDbmsID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionEnterpriseAncillaryServerDbmsID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionEnterpriseAncillaryServerDbmsID);
}
