/*
 * Contract for mobile device config records keyed by Guid: get, list all, create, and update.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileDevice;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IMobileDevicesService
{
    Task<GetResponse> Get(Guid id);

    Task<ListResponse> List();

    Task<CreateResponse> Create(CreateRequest request);

    Task Update(Guid id, UpdateRequest request);
}
