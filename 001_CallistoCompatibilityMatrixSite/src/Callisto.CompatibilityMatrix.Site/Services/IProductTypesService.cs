/*
 * Contract for product type config records: get by integer ID, list all, create, and update by ID.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.ProductType;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductTypesService
{
    Task<GetResponse> Get(int id);

    Task<ListResponse> List();

    Task<CreateResponse> Create(CreateRequest request);

    Task Update(int id, UpdateRequest request);
}
