/*
 * Client for tool groups, each addressed by a product ID under config/tool-groups. It can list
 * groups, read or delete one, create one for a product, and fetch candidate products.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroup;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ToolGroupsService : ApiService, IToolGroupsService
{
    public ToolGroupsService(HttpClient http)
        : base(http)
    {
    }

    public Task<DetailsModel> Get(int productID) => Get<DetailsModel>($"config/tool-groups/{productID}");

    /// <summary>
    /// The route uses a fixed candidates segment. An int ID never renders as that text, so this
    /// route cannot clash with the one used by Get.
    /// </summary>
    public Task<IEnumerable<CandidateModel>> GetCandidateProductsForGroups() => Get<IEnumerable<CandidateModel>>("config/tool-groups/candidates");

    public Task<ICollection<SummaryModel>> List() => Get<ICollection<SummaryModel>>("config/tool-groups");

    /// <summary>
    /// Posts an empty object, so the product ID in the route is the only input. For example, 4
    /// posts to config/tool-groups/4.
    /// </summary>
    public Task<SummaryModel> Create(int productID) => Post<SummaryModel>($"config/tool-groups/{productID}", new { });

    public Task Delete(int productID) => Delete($"config/tool-groups/{productID}");
}
