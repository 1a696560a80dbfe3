/*
 * Validated input for a new tool group product; Name is required and limited to 200 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroupProduct;

public class CreateModel
{
    [Required]
    [StringLength(200)]
    public string Name { get; set; }
    [Required]
    public int ProductTypeID { get; set; }
}
