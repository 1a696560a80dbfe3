/*
 * One membership choice: a tool product version and whether it is selected.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionToolVersion
{
    public class ConfigureModel
    {
        public int ToolProductVersionID { get; set; }
        public string Version { get; set; }
        public bool IsMember { get; set; }
    }
}
