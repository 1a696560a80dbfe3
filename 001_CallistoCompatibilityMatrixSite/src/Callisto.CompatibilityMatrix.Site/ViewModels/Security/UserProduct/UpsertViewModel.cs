/*
 * Backs the product-permissions modal: Load fetches the user's product configurations and maps
 * each to a ConfigureViewModel, and Save sends all of them back in one update. On success the
 * modal closes with Ok and the service result, which the user details view reads as a collection
 * of product details. On failure an error toast shows the exception message and the modal closes
 * as cancelled.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Security.UserProduct
{
    internal class UpsertViewModel
    {
        private readonly IModalService modalService;
        private readonly IToastService toastService;
        private readonly IServiceFactory serviceFactory;

        public ICollection<ConfigureViewModel> ProductConfigurations { get; set; } = new List<ConfigureViewModel>();

        public UpsertViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load(int userID)
        {
            try
            {
                IsLoading = true;

                // Stored before the fetch because Save needs it for the update call.
                UserID = userID;

                var productConfigurations = await serviceFactory.CreateUserProductsService().List(userID);
                ProductConfigurations = productConfigurations.Select(x => x.ToConfigureViewModel(modalService)).ToList();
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
                IsLoading = true;

                // Deferred: ToUpdateDto runs only when this sequence is enumerated, not on this
                // line, and each enumeration maps all configurations again.
                var productConfigDtos = ProductConfigurations.Select(x => x.ToUpdateDto());
                var result = await serviceFactory.CreateUserProductsService().Update(this.UserID, productConfigDtos);

                toastService.Show(new ToastOptions
                {
                    Title = "Success",
                    Message = "Products were updated successfully!",
                    ToastLevel = ToastLevel.Success
                });
                // Every configuration is sent, changed or not, and the details view replaces its
                // product list whole with this result.
                modalService.Close(new ModalResponse(ModalResult.Ok, result));
            }
            catch (Exception e)
            {
                toastService.Show(new ToastOptions
                {
                    Title = "Error",
                    Message = e.Message,
                    ToastLevel = ToastLevel.Error
                });
                // A failed save closes the modal as cancelled, so the details view keeps its
                // previous product list.
                Close();
            }
            finally
            {
                IsLoading = false;
            }
        }

        public void Close() => modalService.Close(ModalResponse.Cancel);

        [Required]
        public int UserID { get; set; }

        public bool IsLoading { get; private set; }

    }
}
