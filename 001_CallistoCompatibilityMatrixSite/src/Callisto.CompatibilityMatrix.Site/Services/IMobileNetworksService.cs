/*
 * Contract for mobile network config records keyed by Guid: get, list all, create, and update by
 * Guid.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileNetwork;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IMobileNetworksService
{
    Task<GetResponse> Get(Guid id);

    Task<ListResponse> List();

    Task<CreateResponse> Create(CreateRequest request);

    Task Update(Guid id, UpdateRequest request);
}
