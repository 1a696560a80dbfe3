/*
 * One role's membership setting for a user. Role starts as an empty summary, so it is not null
 * before being assigned.
 */
using Callisto.CompatibilityMatrix.Site.ViewModels.Security.Role;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Security.UserRole
{
    public class ConfigureViewModel
    {
        public int UserID { get; set; }

        public int RoleID { get; set; }

        public bool IsInRole { get; set; }

        public Role.SummaryViewModel Role { get; set; } = new Role.SummaryViewModel();
    }
}
