/*
 * Edits an existing link between a product version and a DBMS inside a modal. Load fetches the
 * link, copies it onto this object with ToUpdateViewModel, then builds the DBMS choices with the
 * current one marked selected. Save sends ToUpdateDto's payload to the update call for the three
 * IDs, shows a toast and closes the modal with Ok, or with Cancel after an error. Save relies on
 * the three IDs that Load's mapping leaves on this object.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Shared.Model.Config.Dbms;
using Callisto.CompatibilityMatrix.Site.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseDatabaseServerDbms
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
      /// Public setters let the mapping call fill these. RequiredAttribute accepts 0 for an int.
      /// </summary>
      [Required]
      public int ProductID { get; set; } = default;

      [Required]
      public int ProductVersionID { get; set; } = default;

      [Required]
      public int ProductVersionEnterpriseDatabaseServerDbmsID { get; set; } = default;

      [Required]
      public int DbmsID { get; set; } = default;

      public string Notes { get; set; }

      public IEnumerable<SelectOptionViewModel> SelectableDbmses { get; private set; } = new List<SelectOptionViewModel>();

      public bool IsLoading { get; private set; } = false;

      /// <summary>
      /// The third parameter is the link record's ID and is passed to Get unchanged.
      /// </summary>
      public async Task Load(int productID, int productVersionID, int productVersionDbmsID)
      {
         try
         {
            this.IsLoading = true;

            var prrsp = await serviceFactory.CreateProductVersionEnterpriseDatabaseServerDbmsesService().Get(productID, productVersionID, productVersionDbmsID);

            prrsp.ToUpdateViewModel(productID, this);

            // This step must follow ToUpdateViewModel, because it reads DbmsID as the mapping left
            // it. Run earlier, it would compare against the default 0. Errors from either call
            // skip the remaining steps and reach the caller.
            this.SelectableDbmses = await GetSelectableDbmses(this.DbmsID);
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

            // If ToUpdateDto throws, the catch below reports it like a failed service call.
            var dto = this.ToUpdateDto();

            var rsp = await serviceFactory.CreateProductVersionEnterpriseDatabaseServerDbmsesService().Update(this.ProductID, this.ProductVersionID, this.ProductVersionEnterpriseDatabaseServerDbmsID, dto);

            toastService.Show(new ToastOptions
            {
               Title = "Success",
               Message = "DBMS was updated successfully!",
               ToastLevel = ToastLevel.Success
            });

            // Ok passes the updated item from the service back to the caller of the modal.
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

            // After showing the error, the modal closes as cancelled.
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

      private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableDbmses(int selectedDbmsID)
      {
         var rsp = await serviceFactory.CreateDbmsesService().List();

         // IsSelected is true only where an item's ID equals selectedDbmsID. With items 1, 3 and 5
         // and a selected ID of 3, only the option with Value "3" is marked. The deferred query
         // re-evaluates on each enumeration.
         var selects = from i in rsp.Items
                       select new SelectOptionViewModel
                       {
                          Value = i.ID.ToString(),
                          Text = i.Name,
                          IsSelected = i.ID == selectedDbmsID
                       };

         return selects;
      }
   }
}
