/*
 * Virtualization configuration through request and response types; Update, unlike Create, returns
 * no response object.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.Virtualization;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IVirtualizationsService
{
    Task<GetResponse> Get(int id);

    Task<ListResponse> List();

    Task<CreateResponse> Create(CreateRequest request);

    Task Update(int id, UpdateRequest request);
}
