/*
 * Represents one user row in a table and opens the edit modal for it. Edit passes UserID to the
 * update modal. On an Ok result carrying a DetailsModel, it hands that model and this row instance
 * to ToSummaryViewModel instead of building a new row.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Security.User;
using Callisto.CompatibilityMatrix.Shared.Model.Security.User;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Security.User
{
    public class SummaryViewModel : ITableViewModel
    {

        private readonly IModalService modalService;

        public SummaryViewModel(IModalService modalService)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        }

        public async Task Edit()
        {
            ModalResponse response = await modalService.Show<Update>("Edit User", new Dictionary<string, object>
            {
                { "UserID", this.UserID }
            });

            if (response.Result == ModalResult.Ok)
            {
                if (response.Data is DetailsModel updateModel)
                {
                    updateModel.ToSummaryViewModel(this);
                }
            }
        }

        public int UserID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Required by ITableViewModel; nothing here reads or sets it.
        /// </summary>
        public bool ShowChildContent { get; set; }
    }
}
