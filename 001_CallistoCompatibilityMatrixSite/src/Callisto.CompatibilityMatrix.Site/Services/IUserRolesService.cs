/*
 * Manages one user's role assignments in bulk, plus IsInRole, which checks a single role by name.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Security.UserRole;

namespace Callisto.CompatibilityMatrix.Site.Services;

public interface IUserRolesService
{
    Task<ICollection<ConfigureModel>> List(int userID);

    Task<IEnumerable<DetailsModel>> Update(int userID, IEnumerable<UpsertModel> dtos);

    Task<bool> IsInRole(int userID, string roleName);
}
