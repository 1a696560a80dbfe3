/*
 * Contract for the virtualization entries of a product version, scoped by product ID and version
 * ID on every call. Create returns a SummaryModel, Get and Update return a DetailsModel, and
 * Delete returns no value.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionVirtualization;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionVirtualizationsService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionVirtualizationID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionVirtualizationID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionVirtualizationID);
}
