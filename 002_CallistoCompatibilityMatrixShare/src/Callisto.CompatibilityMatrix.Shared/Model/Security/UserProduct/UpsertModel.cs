/*
 * Input to add or change one product assignment for a user, identified by product. The user's
 * identifier is not part of this body.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Security.UserProduct
{
    public class UpsertModel
    {
        [Required]
        public int ProductID { get; set; }

        [Required]
        public bool IsProductReviewer { get; set; }

        [Required]
        public bool IsProductAdministrator { get; set; }
    }
}
