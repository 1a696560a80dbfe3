/*
 * Read-only view of one integrated product. Load fetches the record by id from the integrated
 * products service and copies its ID and Name onto bindable properties, keeping IsLoading true
 * during the call.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using System;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.IntegratedProduct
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

                var response = await this.serviceFactory.CreateIntegratedProductsService().Get(id);

                // These are assigned only once Get succeeds. A failing Get propagates to the
                // caller and leaves the earlier values in place.
                this.ID = response.ID;
                this.Name = response.Name;
            }
            finally
            {
                IsLoading = false;
            }
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public bool IsLoading { get; set; }
    }
}
