/*
 * Backs the add-user modal: the form binds Name, Save sends it through the users service, and the
 * modal is closed with the outcome. On success the modal closes with Ok and the service result as
 * its data, which the user index's Add reads. On any failure an error toast shows the exception
 * message and the modal closes as cancelled. IsLoading is true only while Save runs.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Shared.Model.Security.User;
using System.ComponentModel.DataAnnotations;
using System;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Security.User
{
    internal class CreateViewModel
    {
        private readonly IModalService modalService;
        private readonly IToastService toastService;
        private readonly IServiceFactory serviceFactory;

        public CreateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        /// <summary>
        /// Completes at once; nothing is fetched before a new user is entered.
        /// </summary>
        public Task Load()
        {
            return Task.CompletedTask;
        }

        public async Task Save()
        {

            try
            {
                IsLoading = true;

                CreateModel dto = this.ToCreateDto();
                var result = await serviceFactory.CreateUsersService().Create(dto);

                toastService.Show(new ToastOptions
                {
                    Title = "Success",
                    Message = "User was created successfully!",
                    ToastLevel = ToastLevel.Success
                });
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
                // A failure also closes the modal as cancelled, so the caller adds no row and the
                // form input is discarded.
                Close();
            }
            finally
            {
                IsLoading = false;
            }
        }

        public void Close() => modalService.Close(ModalResponse.Cancel);

        /// <summary>
        /// Validation requires a non-empty name of at most 200 characters.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string Name { get; set; }

        public bool IsLoading { get; private set; }

    }
}
