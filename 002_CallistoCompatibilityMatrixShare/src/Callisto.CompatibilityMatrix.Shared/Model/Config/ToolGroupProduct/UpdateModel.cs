/*
 * Sets whether one tool product belongs to the group through IsMember.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroupProduct;

public class UpdateModel
{
    public int ToolProductID { get; set; }
    public bool IsMember { get; set; }
}
