/*
 * Backs a modal form that edits an existing mobile whitelist device. Load reads the device by id
 * into ID and Name. Save sends Name in an UpdateRequest for that ID, shows a success toast and
 * closes with OK and a GetResponse built from the local ID and Name, which
 * IndexViewModel.Item.Edit copies into its row. An exception in Save becomes an error toast and a
 * Cancel close. Save uses whatever ID holds, which is Guid.Empty until Load or a caller assigns
 * it.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileWhitelistDevice;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileWhitelistDevice
{
    internal class UpdateViewModel
    {
        private readonly IModalService modalService;
        private readonly IToastService toastService;
        private readonly IServiceFactory serviceFactory;

        /// <summary>
        /// The key passed to Update in Save and left unchanged there; Load sets it from the fetched
        /// device.
        /// </summary>
        [Required]
        public Guid ID { get; set; }

        /// <summary>
        /// Not null, empty or whitespace, and at most 200 characters, the same as on create.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string? Name { get; set; }

        public bool IsLoading { get; private set; }

        public UpdateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        /// <summary>
        /// No catch here: a failed Get propagates after IsLoading is cleared, and ID and Name are
        /// not overwritten.
        /// </summary>
        public async Task Load(Guid id)
        {
            try
            {
                IsLoading = true;

                var response = await serviceFactory.CreateMobileWhitelistDevicesService().Get(id);

                ID = response.ID;
                Name = response.Name;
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

                var request = new UpdateRequest
                {
                    Name = Name
                };

                await serviceFactory.CreateMobileWhitelistDevicesService().Update(ID, request);

                toastService.Show(new ToastOptions
                {
                    Title = "Success",
                    Message = "Mobile whitelist device was updated successfully!",
                    ToastLevel = ToastLevel.Success
                });

                // Built from the values just sent rather than a fresh read, because Update's
                // result is not used.
                modalService.Close(new ModalResponse(ModalResult.OK, new GetResponse
                {
                    ID = ID,
                    Name = Name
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

                Close();
            }
            finally
            {
                IsLoading = false;
            }
        }

        public void Close()
        {
            modalService.Close(ModalResponse.Cancel);
        }
    }
}
