/*
 * One table row for a product permission the user holds. It carries the row's IDs, the
 * administrator flag and the product summary; ShowChildContent comes from ITableViewModel.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Security.UserProduct
{
    public class SummaryViewModel : ITableViewModel
    {

        public int UserProductID { get; set; }

        public int UserID { get; set; }

        public int ProductID { get; set; }

        public bool IsProductAdministrator { get; set; }

        public Products.Product.SummaryViewModel Product { get; set; }

        public bool ShowChildContent { get; set; }
    }
}
