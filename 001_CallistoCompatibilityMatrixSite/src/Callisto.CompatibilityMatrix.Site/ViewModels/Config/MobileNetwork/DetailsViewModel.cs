/*
 * Read-only state for one mobile network. Load fetches the record by id from the mobile networks
 * service and copies its ID and Name, with IsLoading raised for the duration.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileNetwork;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileNetwork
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

                GetResponse response = await serviceFactory.CreateMobileNetworksService().Get(id);

                ID = response.ID;
                Name = response.Name;
            }
            finally
            {
                IsLoading = false;
            }
        }

        public Guid ID { get; set; }
        public string Name { get; set; }

        public bool IsLoading { get; set; }
    }
}
