/*
 * Reads and replaces the tool group product entries stored under
 * config/tool-group-products/{userID}. Update sends the whole set in one PUT and returns the
 * resulting details.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroupProduct;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ToolGroupProductsService : ApiService, IToolGroupProductsService
{
    public ToolGroupProductsService(HttpClient http)
        : base(http)
    {
    }

    public Task<ICollection<ConfigureModel>> List(int userID) => Get<ICollection<ConfigureModel>>($"config/tool-group-products/{userID}");

    public Task<IEnumerable<DetailsModel>> Update(int userID, IEnumerable<UpdateModel> dtos) => Put<IEnumerable<DetailsModel>>($"config/tool-group-products/{userID}", dtos);
}
