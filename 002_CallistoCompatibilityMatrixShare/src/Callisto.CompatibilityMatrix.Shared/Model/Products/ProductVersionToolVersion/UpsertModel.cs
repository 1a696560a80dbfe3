/*
 * Upsert input for tool-version membership: a tool product-version ID and an IsMember flag that is
 * false unless it is set.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionToolVersion
{
    public class UpsertModel
    {
        public int ToolProductVersionID { get; set; }
        public bool IsMember { get; set; }
    }
}
