/*
 * Loads one license link of a product version for read-only display. Load fetches it by the three
 * IDs and passes the response to a mapping extension, together with productID and this instance as
 * the target, so the properties here are filled in.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using LicenseSummaryViewModel = Callisto.CompatibilityMatrix.Site.ViewModels.Config.License.SummaryViewModel;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLicense
{
    internal class DetailsViewModel
    {
        private readonly IServiceFactory serviceFactory;

        public int ProductID { get; set; }

        public int ProductVersionID { get; set; }

        public int ProductVersionLicenseID { get; set; }

        /// <summary>
        /// Starts as an empty summary so bindings have an object before loading.
        /// </summary>
        public LicenseSummaryViewModel License { get; set; } = new LicenseSummaryViewModel();
        
        public string? Notes { get; set; }

        public bool IsLoading { get; private set; }

        public DetailsViewModel(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load(int productID, int productVersionID, int productVersionLicenseID)
        {
            try
            {
                IsLoading = true;

                var response = await serviceFactory.CreateProductVersionLicensesService().Get(productID, productVersionID, productVersionLicenseID);

                response.ToDetailsViewModel(productID, vm: this);
            }
            finally
            {
                // No catch here: a failed Get reaches the caller, and IsLoading is still reset.
                IsLoading = false;
            }
        }
    }
}
