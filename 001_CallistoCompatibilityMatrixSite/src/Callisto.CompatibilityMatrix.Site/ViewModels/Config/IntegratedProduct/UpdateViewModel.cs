/*
 * Backs the modal that edits one integrated product. Load fetches the record by id to fill ID and
 * Name, the form edits Name, and Save sends an update for the current ID, so Save depends on Load
 * having set ID. On success it shows a toast and closes with Ok and a GetResponse made from the
 * edited values, which the list row's Edit copies onto itself. On failure it shows the exception
 * message and closes as Cancel.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.IntegratedProduct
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

                // A failure in Get is not caught here and reaches the caller, while the finally
                // still clears IsLoading.
                var response = await this.serviceFactory.CreateIntegratedProductsService().Get(id);

                this.ID = response.ID;
                this.Name = response.Name;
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

                // The request holds only the name. The record is chosen by the ID passed with it
                // to Update.
                var request = new Shared.Model.Config.IntegratedProduct.UpdateRequest
                {
                    Name = this.Name
                };
                await this.serviceFactory.CreateIntegratedProductsService().Update(this.ID, request);

                toastService.Show(new Callisto.AspNetCore.Components.Blazor.ToastOptions
                {
                    Title = "Success",
                    Message = "Integrated product was updated successfully!",
                    ToastLevel = Callisto.AspNetCore.Components.Blazor.ToastLevel.Success
                });

                // Built from the local values instead of a fresh read, so the table row reflects
                // exactly what was submitted. Example: ID 12 renamed to "Gamma" closes with ID 12
                // and Name "Gamma".
                modalService.Close(new Callisto.AspNetCore.Components.Blazor.ModalResponse(Callisto.AspNetCore.Components.Blazor.ModalResult.Ok, new Shared.Model.Config.IntegratedProduct.GetResponse
                {
                    ID = this.ID,
                    Name = this.Name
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

                // A failed update still closes the dialog as Cancel, so the row keeps its previous
                // name.
                this.Close();
            }
            finally
            {
                // This runs on both paths, so IsLoading is false whenever Save returns.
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
        /// Required rejects null, empty or whitespace-only names, and StringLength limits the name
        /// to 200 characters.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string Name { get; set; }

        public bool IsLoading { get; private set; }
    }
}
