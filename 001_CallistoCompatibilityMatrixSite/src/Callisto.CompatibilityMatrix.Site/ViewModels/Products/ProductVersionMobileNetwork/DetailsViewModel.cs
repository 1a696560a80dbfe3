/*
 * Holds the read-only details of one mobile network linked to a product version. Load fetches the
 * record through a service made by the injected factory. It then hands the record, this instance
 * and the product ID to a mapping call, and keeps IsLoading true while it works.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileNetwork;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileNetwork
{

    internal class DetailsViewModel
    {
        private readonly IServiceFactory serviceFactory;

        /// <summary>
        /// Starts non-null so a view can bind to it before Load has run.
        /// </summary>
        public Config.MobileNetwork.SummaryViewModel MobileNetwork { get; set; } = new Config.MobileNetwork.SummaryViewModel();
        public int ProductID { get; set; }
        public int ProductVersionID { get; set; }
        public Guid MobileNetworkID { get; set; }
        public string Notes { get; set; }
        public bool IsLoading { get; private set; }

        public DetailsViewModel(
            IServiceFactory serviceFactory
        )
        {
            this.serviceFactory = serviceFactory ?? throw new System.ArgumentNullException(nameof(serviceFactory));
        }

        public async System.Threading.Tasks.Task Load(int productID, int productVersionID, System.Guid mobileNetworkID)
        {
            try
            {
                this.IsLoading = true;
                var details = await this.serviceFactory.CreateProductVersionMobileNetworksService().Get(productID, productVersionID, mobileNetworkID);
                details.ToDetailsViewModel(productID, this);
            }
            finally
            {
                // Reset in finally, so a failed fetch or mapping still leaves IsLoading false; the
                // exception itself propagates to the caller.
                this.IsLoading = false;
            }
        }
    }

}
