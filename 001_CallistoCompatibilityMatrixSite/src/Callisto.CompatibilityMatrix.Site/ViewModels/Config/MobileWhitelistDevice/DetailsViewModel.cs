/*
 * Fetches one mobile whitelist device by id and exposes its ID and Name for display, with
 * IsLoading marking the fetch in progress.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileWhitelistDevice;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileWhitelistDevice
{
    internal class DetailsViewModel
    {
        private readonly IServiceFactory serviceFactory;

        public Guid ID { get; set; }

        public string? Name { get; set; }

        public bool IsLoading { get; set; }

        public DetailsViewModel(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        /// <summary>
        /// Has no catch, so a failed Get propagates to the caller and leaves ID and Name at their
        /// previous values, while IsLoading is still reset.
        /// </summary>
        public async Task Load(Guid id)
        {
            try
            {
                IsLoading = true;

                var response = await serviceFactory.CreateMobileWhitelistDevicesService().Get(id);

                ID = response.ID;
                Name = response.Name;
            }
            finally
            {
                IsLoading = false;
            }
        }
    }
}
