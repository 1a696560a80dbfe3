/*
 * Holds the read-only details of one mobile operating system linked to a product version, with its
 * nested summary and notes. Load obtains the record from a service built by the injected factory,
 * keyed by product, version and operating-system ID. It passes the record, this instance and the
 * product ID to a mapping call.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileOperatingSystem
{

    internal class DetailsViewModel
    {
        private readonly IServiceFactory serviceFactory;

        /// <summary>
        /// Initialised so the nested summary is non-null before Load runs.
        /// </summary>
        public Config.MobileOperatingSystem.SummaryViewModel MobileOperatingSystem { get; set; } = new Config.MobileOperatingSystem.SummaryViewModel();
        public int ProductID { get; set; }
        public int ProductVersionID { get; set; }
        public Guid MobileOperatingSystemID { get; set; }
        public string Notes { get; set; }
        public bool IsLoading { get; private set; }

        public DetailsViewModel(
            IServiceFactory serviceFactory
        )
        {
            this.serviceFactory = serviceFactory ?? throw new System.ArgumentNullException(nameof(serviceFactory));
        }

        public async System.Threading.Tasks.Task Load(int productID, int productVersionID, System.Guid mobileOperatingSystemID)
        {
            try
            {
                this.IsLoading = true;
                var details = await this.serviceFactory.CreateProductVersionMobileOperatingSystemsService().Get(productID, productVersionID, mobileOperatingSystemID);
                details.ToDetailsViewModel(productID, this);
            }
            finally
            {
                // Sits in finally, so IsLoading drops back even when the fetch throws; the
                // exception is not caught here.
                this.IsLoading = false;
            }
        }
    }

}
