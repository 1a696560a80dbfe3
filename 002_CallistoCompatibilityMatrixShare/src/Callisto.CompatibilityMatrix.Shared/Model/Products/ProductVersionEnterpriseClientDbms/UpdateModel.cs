/*
 * Update input for an enterprise-client DBMS link; its fields match the create model.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientDbms
{
    public class UpdateModel
    {
        [Required]
        public int DbmsID { get; set; }
        public string? Notes { get; set; }
    }
}
