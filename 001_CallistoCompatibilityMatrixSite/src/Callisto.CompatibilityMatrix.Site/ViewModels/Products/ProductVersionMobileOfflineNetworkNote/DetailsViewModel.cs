/*
 * Holds the read-only details of one offline network note on a product version, including Notes
 * and the DisconnectSpt flag. Load fetches the note by product, version and note ID through a
 * service made by the injected factory. It then passes the note, this instance and the product ID
 * to a mapping call.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileOfflineNetworkNote
{

    internal class DetailsViewModel
    {
        private readonly IServiceFactory serviceFactory;

        public int ProductID { get; set; }
        public int ProductVersionID { get; set; }
        public Guid ProductVersionMobileOfflineNetworkNoteID { get; set; }
        public string Notes { get; set; }
        public bool DisconnectSpt { get; set; }
        public bool IsLoading { get; private set; }

        public DetailsViewModel(
            IServiceFactory serviceFactory
        )
        {
            this.serviceFactory = serviceFactory ?? throw new System.ArgumentNullException(nameof(serviceFactory));
        }

        public async System.Threading.Tasks.Task Load(int productID, int productVersionID, System.Guid productVersionMobileOfflineNetworkNoteID)
        {
            try
            {
                this.IsLoading = true;
                var details = await this.serviceFactory.CreateProductVersionMobileOfflineNetworkNotesService().Get(productID, productVersionID, productVersionMobileOfflineNetworkNoteID);
                details.ToDetailsViewModel(productID, this);
            }
            finally
            {
                // Reset in finally, so a throwing fetch leaves IsLoading false while the exception
                // still reaches the caller.
                this.IsLoading = false;
            }
        }
    }

}
