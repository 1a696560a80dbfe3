/*
 * Input for a database-server DBMS link on a product version: the DBMS ID plus optional notes.
 */
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseDatabaseServerDbms
{
    public class CreateModel
    {
        [Required]
        public int DbmsID { get; set; }
        public string? Notes { get; set; }
    }
}
