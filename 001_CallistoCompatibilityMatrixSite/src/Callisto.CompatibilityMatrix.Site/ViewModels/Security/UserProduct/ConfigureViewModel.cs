/*
 * One product's permission settings for a user: the reviewer and administrator flags, plus the
 * product's summary for display.
 */
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Security.UserProduct
{
    public class ConfigureViewModel
    {
        public int UserID { get; set; }

        public int ProductID { get; set; }

        public bool IsProductReviewer { get; set; }

        public bool IsProductAdministrator { get; set; }

        public Products.Product.SummaryViewModel Product { get; set; }
    }
}
