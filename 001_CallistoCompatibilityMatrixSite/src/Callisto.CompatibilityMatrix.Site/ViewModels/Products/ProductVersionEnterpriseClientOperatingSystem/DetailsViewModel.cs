/*
 * Read-only view of one operating system linked to a product version. Load fetches that link by
 * product, version and link ID, and ToDetailsViewModel copies the result onto this object.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using ConfigOperatingSystem = Callisto.CompatibilityMatrix.Site.ViewModels.Config.OperatingSystem;
using System;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseClientOperatingSystem
{
   internal class DetailsViewModel
   {
      private readonly IServiceFactory serviceFactory;

      public DetailsViewModel(IServiceFactory serviceFactory)
      {
         this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
      }

      public async Task Load(int productID, int productVersionID, int productVersionDependencyID)
      {
         try
         {
            this.IsLoading = true;

            // The third argument identifies the link record. There is no catch here, so a failed
            // call reaches the caller, while finally still clears IsLoading.
            var op = await serviceFactory.CreateProductVersionEnterpriseClientOperatingSystemsService().Get(productID, productVersionID, productVersionDependencyID);

            op.ToDetailsViewModel(productID, this);
         }
         finally
         {
            this.IsLoading = false;
         }
      }

      public int ProductID { get; set; } = default;

      public int ProductVersionID { get; set; } = default;

      public int ProductVersionEnterpriseClientOperatingSystemID { get; set; } = default;

      public string Notes { get; set; }

      public bool IsLoading { get; private set; } = false;

      /// <summary>
      /// Starts as an empty instance so the view can bind to it before Load finishes.
      /// </summary>
      public ConfigOperatingSystem.SummaryViewModel OperatingSystem { get; set; } = new ConfigOperatingSystem.SummaryViewModel();
   }
}
