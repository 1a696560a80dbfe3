/*
 * List view of a user-to-role assignment. Unlike the details model, its virtual User and Role have
 * no initializers and stay null until assigned.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Security.UserRole
{
    public class SummaryModel
    {
        public int UserRoleID { get; set; }
        public int UserID { get; set; }
        public int RoleID { get; set; }
        public virtual Callisto.CompatibilityMatrix.Shared.Model.Security.User.SummaryModel User { get; set; }
        public virtual Callisto.CompatibilityMatrix.Shared.Model.Security.Role.SummaryModel Role { get; set; }
    }
}
