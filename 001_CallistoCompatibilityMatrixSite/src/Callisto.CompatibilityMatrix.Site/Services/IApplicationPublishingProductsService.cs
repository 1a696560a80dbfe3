/*
 * Contract for application publishing product config: get one by integer ID, list all, create, and
 * update by ID.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.ApplicationPublishingProduct;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IApplicationPublishingProductsService
{
    Task<GetResponse> Get(int id);

    Task<ListResponse> List();

    Task<CreateResponse> Create(CreateRequest request);

    Task Update(int id, UpdateRequest request);
}
