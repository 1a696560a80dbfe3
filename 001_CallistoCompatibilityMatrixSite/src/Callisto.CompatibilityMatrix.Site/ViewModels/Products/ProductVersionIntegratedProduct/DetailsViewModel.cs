/*
 * Loads one integrated-product link of a product version for read-only display. Load fetches the
 * link by its three IDs and passes the response to a mapping extension, together with productID
 * and this instance as the target, so the results land in this object's properties.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using IntegratedProductSummaryViewModel = Callisto.CompatibilityMatrix.Site.ViewModels.Config.IntegratedProduct.SummaryViewModel;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionIntegratedProduct
{
    internal class DetailsViewModel
    {
        private readonly IServiceFactory serviceFactory;

        public int ProductID { get; set; }

        public int ProductVersionID { get; set; }

        public int ProductVersionIntegratedProductID { get; set; }

        /// <summary>
        /// Starts as an empty summary so bindings have an object before Load fills it in.
        /// </summary>
        public IntegratedProductSummaryViewModel IntegratedProduct { get; set; } = new IntegratedProductSummaryViewModel();
        
        public string? Notes { get; set; }

        public bool IsLoading { get; private set; }

        public DetailsViewModel(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load(int productID, int productVersionID, int productVersionIntegratedProductID)
        {
            try
            {
                IsLoading = true;

                var response = await serviceFactory.CreateProductVersionIntegratedProductsService().Get(productID, productVersionID, productVersionIntegratedProductID);

                response.ToDetailsViewModel(productID, vm: this);
            }
            finally
            {
                // There is no catch, so a failed Get propagates to the caller, but IsLoading is
                // still reset here.
                IsLoading = false;
            }
        }
    }
}
