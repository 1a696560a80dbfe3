/*
 * Minimal user view of identifier and name, nested in the assignment models.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Security.User
{
    public class SummaryModel
    {
        public int UserID { get; set; }
        public string Name { get; set; }
    }
}
