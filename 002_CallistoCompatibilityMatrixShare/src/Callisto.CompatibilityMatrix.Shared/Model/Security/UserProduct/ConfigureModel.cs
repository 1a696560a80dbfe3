/*
 * One user-product permission choice. It holds the user and product identifiers, the reviewer and
 * administrator flags, and a product summary that starts empty rather than null.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Security.UserProduct
{
    public class ConfigureModel
    {
        public int UserID { get; set; }
        public int ProductID { get; set; }
        public bool IsProductReviewer { get; set; }
        public bool IsProductAdministrator { get; set; }
        public Callisto.CompatibilityMatrix.Shared.Model.Products.Product.SummaryModel Product { get; set; } = new Callisto.CompatibilityMatrix.Shared.Model.Products.Product.SummaryModel(); 
    }
}
