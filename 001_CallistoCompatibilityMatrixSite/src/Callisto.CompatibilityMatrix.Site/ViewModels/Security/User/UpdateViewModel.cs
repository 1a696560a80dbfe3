/*
 * Backs the edit-user modal: Load fetches one user and hands it to a mapping onto this instance,
 * the form edits Name, and Save sends UserID and the update DTO to the users service. On success
 * the modal closes with Ok and the returned DetailsModel, which the user row's Edit expects. On
 * any failure an error toast shows the exception message and the modal closes as cancelled.
 * IsLoading covers both Load and Save.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Shared.Model.Security.User;
using System.ComponentModel.DataAnnotations;
using System;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Security.User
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

        public async Task Load(int userID)
        {
            try
            {
                IsLoading = true;

                // UserID is not assigned here from the argument; Save uses whatever UserID the
                // mapping leaves on this instance. Exceptions from Get reach the caller.
                DetailsModel user = await serviceFactory.CreateUsersService().Get(userID);
                user.ToUpdateViewModel(this);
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

                UpdateModel dto = this.ToUpdateDto();
                DetailsModel result = await serviceFactory.CreateUsersService().Update(this.UserID, dto);

                toastService.Show(new ToastOptions
                {
                    Title = "Success",
                    Message = "User was updated successfully!",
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
                // A failed save discards the edits and closes the modal as cancelled, so the row
                // is not refreshed.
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

        /// <summary>
        /// Validation requires a non-empty name of at most 200 characters.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string Name { get; set; }

        public bool IsLoading { get; private set; }

    }
}
