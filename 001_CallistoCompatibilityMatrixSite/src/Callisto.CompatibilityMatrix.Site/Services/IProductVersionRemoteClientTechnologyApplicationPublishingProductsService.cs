/*
 * Contract for managing the application publishing product entries attached to one product
 * version, where every operation is addressed by the parent product ID and version ID. Creating
 * yields a summary, updating yields full details, and deletion returns no value.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionRemoteClientTechnologyApplicationPublishingProductsService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionRemoteClientTechnologyApplicationPublishingProductID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionRemoteClientTechnologyApplicationPublishingProductID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionRemoteClientTechnologyApplicationPublishingProductID);
}
