/*
 * Read-only view of one dependency. Load asks the dependencies service for the record by id and
 * copies its ID and Description onto bindable properties, with IsLoading raised during the call.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using System;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.Dependency
{
    internal class DetailsViewModel
    {
        private readonly IServiceFactory serviceFactory;

        public DetailsViewModel(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load(int id)
        {
            try
            {
                IsLoading = true;

                var response = await this.serviceFactory.CreateDependenciesService().Get(id);

                // These are set only after Get returns. If Get throws, the exception reaches the
                // caller and the previous values remain.
                this.ID = response.ID;
                this.Description = response.Description;
            }
            finally
            {
                IsLoading = false;
            }
        }

        public int ID { get; set; }

        public string Description { get; set; }

        public bool IsLoading { get; set; }
    }
}
