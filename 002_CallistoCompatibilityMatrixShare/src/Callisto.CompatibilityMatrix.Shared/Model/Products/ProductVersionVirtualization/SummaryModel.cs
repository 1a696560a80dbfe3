/*
 * List view of the same link as the details model, without notes. Virtualization is likewise null
 * unless the producer fills it.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config;

namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionVirtualization
{
    public class SummaryModel
    {
        public int ProductVersionVirtualizationID { get; set; }
        public int ProductVersionID { get; set; }
        public int VirtualizationID { get; set; }
        public Callisto.CompatibilityMatrix.Shared.Model.Config.Virtualization.SummaryModel Virtualization { get; set; }
    }
}
