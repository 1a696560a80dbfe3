/*
 * Contract for mobile requirement config records keyed by Guid: get, list all, create, and update
 * by Guid.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileRequirement;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IMobileRequirementsService
{
    Task<GetResponse> Get(Guid id);

    Task<ListResponse> List();

    Task<CreateResponse> Create(CreateRequest request);

    Task Update(Guid id, UpdateRequest request);
}
