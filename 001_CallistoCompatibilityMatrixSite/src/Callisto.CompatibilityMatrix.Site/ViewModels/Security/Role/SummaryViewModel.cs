/*
 * Holds a role's ID, name and authorization help text for display.
 */
namespace Callisto.CompatibilityMatrix.Site.ViewModels.Security.Role
{
    public class SummaryViewModel
    {

        public int RoleID { get; set; }

        public string Name { get; set; }

        public string AuthorizationHelpText { get; set; }

    }
}
