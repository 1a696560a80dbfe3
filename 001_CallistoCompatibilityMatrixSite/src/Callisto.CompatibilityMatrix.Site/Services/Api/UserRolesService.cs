/*
 * Reads and replaces one user's role entries under users/{userID}/roles, and answers whether a
 * user holds a named role.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Security.UserRole;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class UserRolesService : ApiService, IUserRolesService
{
    public UserRolesService(HttpClient http)
        : base(http)
    {
    }

    public Task<ICollection<ConfigureModel>> List(int userID) => Get<ICollection<ConfigureModel>>($"users/{userID}/roles");

    public Task<IEnumerable<DetailsModel>> Update(int userID, IEnumerable<UpsertModel> dtos) => Put<IEnumerable<DetailsModel>>($"users/{userID}/roles", dtos);

    /// <summary>
    /// Fetches the full role list on every call and compares names exactly, with case counting. An
    /// empty list yields false, and an entry counts only when its IsInRole flag is also true.
    /// </summary>
    public async Task<bool> IsInRole(int userID, string roleName) =>
        (await List(userID)).Any(x => x.IsInRole && x.Role.Name == roleName);
}
