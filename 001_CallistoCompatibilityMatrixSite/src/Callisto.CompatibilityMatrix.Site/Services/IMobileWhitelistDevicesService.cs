/*
 * Contract for mobile whitelist device config records keyed by Guid: get, list all, create, and
 * update by Guid.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileWhitelistDevice;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IMobileWhitelistDevicesService
{
    Task<GetResponse> Get(Guid id);

    Task<ListResponse> List();

    Task<CreateResponse> Create(CreateRequest request);

    Task Update(Guid id, UpdateRequest request);
}
