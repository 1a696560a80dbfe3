/*
 * Full user view with the user's role assignments and product assignments as summary lists. Both
 * lists start empty, so a user without roles or products shows empty collections rather than null.
 */
using System.Collections.Generic;

namespace Callisto.CompatibilityMatrix.Shared.Model.Security.User
{
    public class DetailsModel
    {
        public int UserID { get; set; }
        public string Name { get; set; }

        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Security.UserRole.SummaryModel> Roles { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Security.UserRole.SummaryModel>();
        public IEnumerable<Callisto.CompatibilityMatrix.Shared.Model.Security.UserProduct.SummaryModel> Products { get; set; } = new List<Callisto.CompatibilityMatrix.Shared.Model.Security.UserProduct.SummaryModel>();
    }
}
