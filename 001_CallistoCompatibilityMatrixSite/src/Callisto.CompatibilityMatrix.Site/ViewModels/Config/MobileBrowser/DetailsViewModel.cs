/*
 * Read-only state for one mobile browser. Load fetches the record by id from the mobile browsers
 * service and copies its ID and Name into the properties, with IsLoading raised for the duration.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileBrowser;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileBrowser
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

                GetResponse response = await serviceFactory.CreateMobileBrowsersService().Get(id);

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
