/*
 * Holds the read-only details of one mobile requirement attached to a product version, with its
 * nested summary and notes. Load retrieves the record through a service created from the injected
 * factory, keyed by product, version and requirement ID. It passes the record, this instance and
 * the product ID to a mapping call.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileRequirement;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileRequirement
{

    internal class DetailsViewModel
    {
        private readonly IServiceFactory serviceFactory;

        /// <summary>
        /// Initialised so views can read the nested summary before Load completes.
        /// </summary>
        public Config.MobileRequirement.SummaryViewModel MobileRequirement { get; set; } = new Config.MobileRequirement.SummaryViewModel();
        public int ProductID { get; set; }
        public int ProductVersionID { get; set; }
        public Guid MobileRequirementID { get; set; }
        public string Notes { get; set; }
        public bool IsLoading { get; private set; }

        public DetailsViewModel(
            IServiceFactory serviceFactory
        )
        {
            this.serviceFactory = serviceFactory ?? throw new System.ArgumentNullException(nameof(serviceFactory));
        }

        public async System.Threading.Tasks.Task Load(int productID, int productVersionID, System.Guid mobileRequirementID)
        {
            try
            {
                this.IsLoading = true;
                var details = await this.serviceFactory.CreateProductVersionMobileRequirementsService().Get(productID, productVersionID, mobileRequirementID);
                details.ToDetailsViewModel(productID, this);
            }
            finally
            {
                // In finally, so IsLoading returns to false even if the fetch or mapping throws;
                // the exception still propagates.
                this.IsLoading = false;
            }
        }
    }

}
