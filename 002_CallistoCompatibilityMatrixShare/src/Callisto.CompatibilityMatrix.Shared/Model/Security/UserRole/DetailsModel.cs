/*
 * Full view of a stored user-to-role assignment with nested user and role summaries. Both are
 * created empty, so reading their names does not hit a null reference unless they are replaced
 * with null.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Security.UserRole
{
    public class DetailsModel
    {
        public int UserRoleID { get; set; }
        public int UserID { get; set; }
        public int RoleID { get; set; }
        public Callisto.CompatibilityMatrix.Shared.Model.Security.User.SummaryModel User { get; set; } = new Callisto.CompatibilityMatrix.Shared.Model.Security.User.SummaryModel();
        public Callisto.CompatibilityMatrix.Shared.Model.Security.Role.SummaryModel Role { get; set; } = new Callisto.CompatibilityMatrix.Shared.Model.Security.Role.SummaryModel();
    }
}
