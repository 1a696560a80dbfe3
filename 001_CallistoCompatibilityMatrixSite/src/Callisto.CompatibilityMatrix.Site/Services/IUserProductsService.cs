/*
 * Reads and bulk-upserts the products assigned to one user, identified by user ID.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Security.UserProduct;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IUserProductsService
{
    Task<ICollection<ConfigureModel>> List(int userID);

    Task<IEnumerable<DetailsModel>> Update(int userID, IEnumerable<UpsertModel> dtos);
}
