/*
 * Role identifier and name with the role's authorization help text, used in lists and nested in
 * user role models.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Security.Role
{
    public class SummaryModel
    {
        public int RoleID { get; set; }
        public string Name { get; set; }
        public string AuthorizationHelpText { get; set; }
    }
}
