/*
 * Lists the audiences a product version can be shown to, each carrying a readable Display
 * description for the user interface.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion;

public enum ProductVersionVisibility
{
    [Display(Description = "Product Administrators")]
    ProductAdministrators,
    [Display(Description = "Product Reviewers")]
    ProductReviewers,
    [Display(Description = "Everyone")]
    Everyone
}
