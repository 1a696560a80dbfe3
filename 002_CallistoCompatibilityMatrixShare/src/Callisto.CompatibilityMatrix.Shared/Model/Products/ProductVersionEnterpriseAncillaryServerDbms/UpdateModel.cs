/*
 * Update input for an ancillary-server DBMS link, with the same two fields as the create model.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerDbms
{
    public class UpdateModel
    {
        [Required]
        public int DbmsID { get; set; }
        public string? Notes { get; set; }
    }
}
