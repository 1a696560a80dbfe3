/*
 * Contract for the lifecycle policies of one product version, addressed by product ID and version
 * ID. Create returns a summary model, Update returns a details model, and Get, Update and Delete
 * take the policy entry's own integer ID.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionLifecyclePolicy;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IProductVersionLifecyclePoliciesService
{
    Task<DetailsModel> Get(int productID, int productVersionID, int productVersionLifecyclePolicyID);

    Task<IEnumerable<SummaryModel>> List(int productID, int productVersionID);

    Task<SummaryModel> Create(int productID, int productVersionID, CreateModel model);

    Task<DetailsModel> Update(int productID, int productVersionID, int productVersionLifecyclePolicyID, UpdateModel model);

    Task Delete(int productID, int productVersionID, int productVersionLifecyclePolicyID);
}
