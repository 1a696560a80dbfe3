/*
 * One table row for a role the user belongs to. Role starts as an empty summary rather than null,
 * and ShowChildContent comes from ITableViewModel.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Security.Role;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Security.UserRole
{
    public class SummaryViewModel : ITableViewModel
    {

        public int UserRoleID { get; set; }

        public int UserID { get; set; }

        public int RoleID { get; set; }

        public bool ShowChildContent { get; set; }

        public Role.SummaryViewModel Role { get; set; } = new Role.SummaryViewModel();
    }
}
