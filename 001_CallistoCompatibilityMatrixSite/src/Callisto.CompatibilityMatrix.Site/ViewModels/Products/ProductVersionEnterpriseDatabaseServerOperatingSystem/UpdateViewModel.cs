/*
 * Edits an existing link between a product version and a database server operating system inside a
 * modal. Load fetches the link, maps it onto this object with ToUpdateViewModel, then lists every
 * operating system with the current one marked. Save sends ToUpdateDto's payload to the update
 * call addressed by the three IDs, shows a toast and closes with Ok. On any error it shows the
 * message and closes with Cancel.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Shared.Model.Config.OperatingSystem;
using Callisto.CompatibilityMatrix.Site.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem
{
   internal class UpdateViewModel
   {
      private readonly IModalService modalService;
      private readonly IToastService toastService;
      private readonly IServiceFactory serviceFactory;

      public UpdateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
      {
         this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
         this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
         this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
      }

      /// <summary>
      /// Set by the mapping in Load and later used as the update target. RequiredAttribute does not
      /// reject an int of 0.
      /// </summary>
      [Required]
      public int ProductID { get; set; } = default;

      [Required]
      public int ProductVersionID { get; set; } = default;

      [Required]
      public int ProductVersionEnterpriseDatabaseServerOperatingSystemID { get; set; } = default;

      [Required]
      public int OperatingSystemID { get; set; } = default;

      public string Notes { get; set; }

      /// <summary>
      /// Empty until Load replaces it, so the select starts with no options.
      /// </summary>
      public IEnumerable<SelectOptionViewModel> SelectableOperatingSystems { get; private set; } = new List<SelectOptionViewModel>();

      public bool IsLoading { get; private set; } = false;

      /// <summary>
      /// IsLoading is true for both awaits. If either one fails, the exception reaches the caller
      /// and finally still clears the flag.
      /// </summary>
      public async Task Load(int productID, int productVersionID, int productVersionOperatingSystemID)
      {
         try
         {
            this.IsLoading = true;

            var prrsp = await serviceFactory.CreateProductVersionEnterpriseDatabaseServerOperatingSystemsService().Get(productID, productVersionID, productVersionOperatingSystemID);

            prrsp.ToUpdateViewModel(productID, this);

            // This must come after the mapping call, because the selected mark depends on
            // OperatingSystemID, which that call fills. Swapping the two steps would compare
            // against the default 0.
            this.SelectableOperatingSystems = await GetSelectableOperatingSystems(this.OperatingSystemID);
         }
         finally
         {
            this.IsLoading = false;
         }
      }

      public async Task Save()
      {
         try
         {
            this.IsLoading = true;

            // A throw from ToUpdateDto lands in the same catch as a failed update call.
            var dto = this.ToUpdateDto();

            var rsp = await serviceFactory.CreateProductVersionEnterpriseDatabaseServerOperatingSystemsService().Update(this.ProductID, this.ProductVersionID, this.ProductVersionEnterpriseDatabaseServerOperatingSystemID, dto);

            toastService.Show(new ToastOptions
            {
               Title = "Success",
               Message = "Operating system was updated successfully!",
               ToastLevel = ToastLevel.Success
            });

            // On success the toast is shown first, then Ok returns the service's response to the
            // caller.
            modalService.Close(new ModalResponse(ModalResult.Ok, rsp));
         }
         catch (Exception ex)
         {
            toastService.Show(new ToastOptions
            {
               Title = "Error",
               Message = ex.Message,
               ToastLevel = ToastLevel.Error
            });

            // Errors leave the modal closed as cancelled, so the caller does not receive Ok.
            Close();
         }
         finally
         {
            this.IsLoading = false;
         }
      }

      public void Close()
      {
         modalService.Close(ModalResponse.Cancel);
      }

      private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableOperatingSystems(int selectedOperatingSystemID)
      {
         var rsp = await serviceFactory.CreateOperatingSystemsService().List();

         // The query is deferred and runs again each time the options are enumerated. An item is
         // marked only when its ID equals selectedOperatingSystemID, so with IDs 2, 8 and 9 and a
         // selected ID of 8, only Value "8" is marked. If no ID matches, nothing is selected.
         var selects = from i in rsp.Items
                       select new SelectOptionViewModel
                       {
                          Value = i.ID.ToString(),
                          Text = i.Name,
                          IsSelected = i.ID == selectedOperatingSystemID
                       };

         return selects;
      }
   }
}
