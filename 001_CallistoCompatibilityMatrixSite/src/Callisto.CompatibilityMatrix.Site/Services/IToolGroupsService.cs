/*
 * Tool groups keyed by product ID: Create takes only a product ID, and
 * GetCandidateProductsForGroups returns CandidateModel entries for grouping.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroup;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IToolGroupsService
{
    Task<DetailsModel> Get(int productID);

    Task<IEnumerable<CandidateModel>> GetCandidateProductsForGroups();

    Task<ICollection<SummaryModel>> List();

    Task<SummaryModel> Create(int productID);

    Task Delete(int productID);
}
