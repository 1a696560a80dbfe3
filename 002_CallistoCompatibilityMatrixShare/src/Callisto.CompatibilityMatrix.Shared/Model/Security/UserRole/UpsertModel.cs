/*
 * Sets whether a user holds a role. The user identifier is not part of this body.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Security.UserRole
{
    public class UpsertModel
    {
        [Required]
        public int RoleID { get; set; }

        [Required]
        public bool IsInRole { get; set; }
    }
}
