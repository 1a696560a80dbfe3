/*
 * Row model for a table of operating systems linked to a product version. Its ID properties
 * identify the row. Edit opens the Update component in a modal with those IDs, so the component
 * can load that link and edit it itself.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseClientOperatingSystem;
using ConfigOperatingSystem = Callisto.CompatibilityMatrix.Site.ViewModels.Config.OperatingSystem;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseClientOperatingSystem
{
   public class SummaryViewModel : ITableViewModel
   {
      private readonly IModalService modalService;

      public SummaryViewModel(IModalService modalService)
      {
         this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
      }

      public int ProductID { get; set; } = default;

      public int ProductVersionID { get; set; } = default;

      public int ProductVersionEnterpriseClientOperatingSystemID { get; set; } = default;

      public bool ShowChildContent { get; set; } = false;

      public ConfigOperatingSystem.SummaryViewModel OperatingSystem { get; set; } = new ConfigOperatingSystem.SummaryViewModel();

      public async Task<ModalResult> Edit()
      {
         // The keys come from nameof on the Update component's properties, so they always match
         // its parameter names. A renamed property changes its key along with it.
         var modResult = await modalService.Show<Update>("Edit Enterprise Client Operating System",
            new Dictionary<string, object>
            {
               {nameof(Update.ProductID), this.ProductID},
               {nameof(Update.ProductVersionID), this.ProductVersionID},
               {nameof(Update.ProductVersionEnterpriseClientOperatingSystemID), this.ProductVersionEnterpriseClientOperatingSystemID}
            });

         // Only the result kind is returned; any data carried by the modal response is not passed
         // on.
         return modResult.Result;
         
      }
   }
}
