/*
 * Backs the modal form that edits one mobile device. Load fetches the record by id and fills ID,
 * Name and SpecificationUrl. Save then sends Name and SpecificationUrl to the service's Update for
 * that ID, so Load must run first to set ID. On success a toast appears and the modal closes with
 * OK and a GetResponse built from the form's current values, which the list row copies back. On
 * any exception an error toast shows the message and the modal closes as cancelled.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileDevice;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileDevice
{
    internal class UpdateViewModel
    {
        private readonly IModalService modalService;
        private readonly IToastService toastService;
        private readonly Services.IServiceFactory serviceFactory;

        public UpdateViewModel(IModalService modalService, IToastService toastService, Services.IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load(Guid id)
        {
            try
            {
                IsLoading = true;

                GetResponse response = await serviceFactory.CreateMobileDevicesService().Get(id);

                ID = response.ID;
                Name = response.Name;
                SpecificationUrl = response.SpecificationUrl;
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

                UpdateRequest request = new UpdateRequest()
                {
                    Name = Name,
                    SpecificationUrl = SpecificationUrl
                };

                // The update call returns no value that is used. The modal's reply is built from
                // the local fields below.
                await serviceFactory.CreateMobileDevicesService().Update(ID, request);

                var options = new ToastOptions
                {
                    Title = "Success",
                    Message = "Mobile device was updated successfully!",
                    ToastLevel = ToastLevel.Success
                };

                toastService.Show(options);

                // Built from the form's values rather than fetched again, so the list row receives
                // exactly what was sent, with no second Get call.
                modalService.Close(new ModalResponse(ModalResult.OK, new GetResponse { ID = ID, Name = Name, SpecificationUrl = SpecificationUrl }));
            }
            catch (Exception ex)
            {
                var options = new ToastOptions
                {
                    Title = "Error",
                    Message = ex.Message,
                    ToastLevel = ToastLevel.Error
                };

                toastService.Show(options);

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

        /// <summary>
        /// ID comes from Load and identifies the device being updated. Name allows at most 200
        /// characters.
        /// </summary>
        [Required]
        public Guid ID { get; set; }
        [Required]
        [StringLength(200)]
        public string Name { get; set; }
        /// <summary>
        /// Optional. It is sent as entered, and no length or format check applies.
        /// </summary>
        public string? SpecificationUrl { get; set; }
        public bool IsLoading { get; private set; }
    }
}
