/*
 * Contract for mobile browser config records keyed by Guid: get, list all, create, and update by
 * Guid.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileBrowser;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IMobileBrowsersService
{
    Task<GetResponse> Get(Guid id);

    Task<ListResponse> List();

    Task<CreateResponse> Create(CreateRequest request);

    Task Update(Guid id, UpdateRequest request);
}
