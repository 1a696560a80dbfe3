/*
 * Backs the modal that edits one dependency. Load reads the record by id to fill ID and
 * Description, the form edits Description, and Save sends an update for the current ID. Save
 * relies on ID as Load set it. On success it shows a toast and closes with Ok and a GetResponse
 * built from the edited values, which the list row's Edit copies onto itself. On failure it shows
 * the exception message and closes as Cancel.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.Dependency
{
    internal class UpdateViewModel
    {
        private readonly IModalService modalService;
        private readonly IToastService toastService;
        private readonly IServiceFactory serviceFactory;

        public UpdateViewModel(Callisto.AspNetCore.Components.Blazor.IModalService modalService, Callisto.AspNetCore.Components.Blazor.IToastService toastService, IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load(int id)
        {
            try
            {
                IsLoading = true;

                // Exceptions from Get propagate to the caller, while the finally still resets
                // IsLoading.
                var response = await this.serviceFactory.CreateDependenciesService().Get(id);

                this.ID = response.ID;
                this.Description = response.Description;
            }
            finally
            {
                IsLoading = false;
            }
        }

        public async Task Save()
        {
            try
            {
                this.IsLoading = true;

                // The request body carries only the description. The record to change is given by
                // the ID argument of Update.
                var request = new Shared.Model.Config.Dependency.UpdateRequest
                {
                    Description = this.Description
                };
                await this.serviceFactory.CreateDependenciesService().Update(this.ID, request);

                toastService.Show(new Callisto.AspNetCore.Components.Blazor.ToastOptions
                {
                    Title = "Success",
                    Message = "Prerequisite was updated successfully!",
                    ToastLevel = Callisto.AspNetCore.Components.Blazor.ToastLevel.Success
                });

                // The result is built from local values rather than fetched again, so the row
                // shows what was sent. Example: editing ID 4 from "Old" to "New" closes with ID 4
                // and Description "New".
                modalService.Close(new Callisto.AspNetCore.Components.Blazor.ModalResponse(Callisto.AspNetCore.Components.Blazor.ModalResult.Ok, new Shared.Model.Config.Dependency.GetResponse
                {
                    ID = this.ID,
                    Description = this.Description
                }));
            }
            catch (Exception ex)
            {
                toastService.Show(new ToastOptions
                {
                    Title = "Error",
                    Message = ex.Message,
                    ToastLevel = ToastLevel.Error
                });

                // A failed update still closes the dialog, as Cancel, so the list row keeps its
                // earlier description.
                this.Close();
            }
            finally
            {
                // This runs whether Save succeeded or failed, so the busy flag is always cleared
                // when Save returns.
                this.IsLoading = false;
            }
        }

        public void Close()
        {
            modalService.Close(Callisto.AspNetCore.Components.Blazor.ModalResponse.Cancel);
        }

        [Required]
        public int ID { get; set; }

        /// <summary>
        /// Required rejects null, empty or whitespace-only text, and StringLength limits the
        /// description to 200 characters.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string Description { get; set; }

        public bool IsLoading { get; private set; }
    }
}
