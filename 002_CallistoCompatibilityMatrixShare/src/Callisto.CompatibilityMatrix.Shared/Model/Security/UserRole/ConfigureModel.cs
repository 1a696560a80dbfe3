/*
 * One user-role choice: the user and role pair, whether the user holds the role, and a role
 * summary that starts empty rather than null.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Security.UserRole
{
    public class ConfigureModel
    {
        public int UserID { get; set; }
        public int RoleID { get; set; }
        public bool IsInRole { get; set; }
        public Callisto.CompatibilityMatrix.Shared.Model.Security.Role.SummaryModel Role { get; set; } = new Callisto.CompatibilityMatrix.Shared.Model.Security.Role.SummaryModel();
    }
}
