/*
 * Backs the modal that creates an integrated product. The form binds Name, and Save sends it in a
 * create request through the integrated products service from the factory. On success it shows a
 * toast and closes the modal with Ok, carrying the service's create response, which the integrated
 * product IndexViewModel.Add appends as a new row. On any exception it shows the message in an
 * error toast and closes as Cancel, so the caller adds nothing.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.IntegratedProduct
{
    internal class CreateViewModel
    {
        private readonly IModalService modalService;
        private readonly IToastService toastService;
        private readonly IServiceFactory serviceFactory;

        /// <summary>
        /// A null dependency throws ArgumentNullException here, so the problem surfaces at
        /// construction instead of inside Save or Close.
        /// </summary>
        public CreateViewModel(Callisto.AspNetCore.Components.Blazor.IModalService modalService, Callisto.AspNetCore.Components.Blazor.IToastService toastService, IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        /// <summary>
        /// Returns a completed task immediately; creating a record needs no data loaded first.
        /// </summary>
        public Task Load()
        {
            return Task.CompletedTask;
        }

        public async Task Save()
        {
            try
            {
                this.IsLoading = true;

                var request = new Shared.Model.Config.IntegratedProduct.CreateRequest
                {
                    Name = this.Name
                };
                // The service is requested from the factory on every save rather than cached in a
                // field.
                var response = await this.serviceFactory.CreateIntegratedProductsService().Create(request);

                toastService.Show(new Callisto.AspNetCore.Components.Blazor.ToastOptions
                {
                    Title = "Success",
                    Message = "Integrated product was created successfully!",
                    ToastLevel = Callisto.AspNetCore.Components.Blazor.ToastLevel.Success
                });

                // The create response is passed as the modal's data. The list page uses it only
                // when it is an integrated product CreateResponse.
                modalService.Close(new Callisto.AspNetCore.Components.Blazor.ModalResponse(Callisto.AspNetCore.Components.Blazor.ModalResult.Ok, response));
            }
            catch (Exception ex)
            {
                toastService.Show(new ToastOptions
                {
                    Title = "Error",
                    Message = ex.Message,
                    ToastLevel = ToastLevel.Error
                });

                // A failed create still ends the dialog, and the caller sees it as Cancel.
                this.Close();
            }
            finally
            {
                // Runs after both the success path and the catch, so the busy flag is cleared in
                // every case.
                this.IsLoading = false;
            }
        }

        public void Close()
        {
            modalService.Close(Callisto.AspNetCore.Components.Blazor.ModalResponse.Cancel);
        }

        /// <summary>
        /// Required rejects null, empty or whitespace-only names, and StringLength caps the name at
        /// 200 characters, so a 201-character name is invalid.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string Name { get; set; }

        public bool IsLoading { get; private set; }
    }
}
