/*
 * Renames an existing user; the name rules match the create model.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Security.User
{
    public class UpdateModel
    {
        [Required]
        [StringLength(200)]
        public string Name { get; set; }
    }
}
