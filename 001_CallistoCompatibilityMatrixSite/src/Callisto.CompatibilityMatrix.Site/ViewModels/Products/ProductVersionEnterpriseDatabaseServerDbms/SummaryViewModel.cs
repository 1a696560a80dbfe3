/*
 * Row model for a table of DBMS entries linked to a product version. Edit opens the Update
 * component in a modal and passes this row's three IDs as its parameters. It returns only the kind
 * of result the modal closed with.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseDatabaseServerDbms;
using ConfigDbms = Callisto.CompatibilityMatrix.Site.ViewModels.Config.Dbms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseDatabaseServerDbms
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

      public int ProductVersionEnterpriseDatabaseServerDbmsID { get; set; } = default;

      public bool ShowChildContent { get; set; } = false;

      public ConfigDbms.SummaryViewModel Dbms { get; set; } = new ConfigDbms.SummaryViewModel();

      public async Task<ModalResult> Edit()
      {
         // Dictionary keys use nameof on the Update component's properties, so they track its
         // parameter names. The modal title is a fixed string.
         var modResult = await modalService.Show<Update>("Edit Enterprise Client Database Server DBMS",
            new Dictionary<string, object>
            {
               {nameof(Update.ProductID), this.ProductID},
               {nameof(Update.ProductVersionID), this.ProductVersionID},
               {nameof(Update.ProductVersionEnterpriseDatabaseServerDbmsID), this.ProductVersionEnterpriseDatabaseServerDbmsID}
            });

         // Any data attached to the modal response is ignored; callers get only the result.
         return modResult.Result;
         
      }
   }
}
