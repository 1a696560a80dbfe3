/*
 * List view of a user-to-product assignment with the same fields as the details model. User and
 * Product are virtual, so a subclass can override them, and both start as empty summaries instead
 * of null.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Security.UserProduct
{
    public class SummaryModel
    {
        public int UserProductID { get; set; }
        public int UserID { get; set; }
        public int ProductID { get; set; }
        public bool IsProductAdministrator { get; set; }
        public virtual Callisto.CompatibilityMatrix.Shared.Model.Security.User.SummaryModel User { get; set; } = new Callisto.CompatibilityMatrix.Shared.Model.Security.User.SummaryModel();
        public virtual Callisto.CompatibilityMatrix.Shared.Model.Products.Product.SummaryModel Product { get; set; } = new Callisto.CompatibilityMatrix.Shared.Model.Products.Product.SummaryModel();
    }
}
