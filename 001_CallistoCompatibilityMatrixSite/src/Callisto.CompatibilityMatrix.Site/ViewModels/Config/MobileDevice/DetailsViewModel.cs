/*
 * Read-only state for one mobile device. Load fetches the record by id from the mobile devices
 * service and copies ID, Name and SpecificationUrl, holding IsLoading true while the call runs.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileDevice;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileDevice
{
    internal class DetailsViewModel
    {
        private readonly Services.IServiceFactory serviceFactory;

        public DetailsViewModel(Services.IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load(Guid id)
        {
            try
            {
                IsLoading = true;

                GetResponse response = await serviceFactory.CreateMobileDevicesService().Get(id);

                ID = response.ID;
                Name = response.Name;
                SpecificationUrl = response.SpecificationUrl;
            }
            finally
            {
                IsLoading = false;
            }
        }

        public Guid ID { get; set; }
        public string Name { get; set; }
        public string? SpecificationUrl { get; set; }

        public bool IsLoading { get; set; }
    }
}
