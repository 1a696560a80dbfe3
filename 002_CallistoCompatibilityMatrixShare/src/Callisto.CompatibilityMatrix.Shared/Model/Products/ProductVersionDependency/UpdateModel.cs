/*
 * Update input for a product version dependency: a required DependencyID and Notes, which
 * validation leaves optional.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionDependency;

public class UpdateModel
{
    [Required]
    public int DependencyID { get; set; }
    public string Notes { get; set; }
}
