/*
 * Backs the modal form that adds a mobile browser. Load has nothing to fetch. Save sends the
 * entered Name to the mobile browsers service, reports the outcome in a toast and closes the
 * modal. On success the modal closes with OK and carries the service's CreateResponse as data,
 * which the list page reads to append a new row. Any exception shows its message in an error toast
 * and closes the modal as cancelled, so the caller gets no data. IsLoading is true only while Save
 * runs.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileBrowser;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileBrowser
{
    internal class CreateViewModel
    {
        private readonly IModalService modalService;
        private readonly IToastService toastService;
        private readonly Services.IServiceFactory serviceFactory;

        public CreateViewModel(IModalService modalService, IToastService toastService, Services.IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        /// <summary>
        /// Completes at once, because a new record has no stored values to fetch.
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

                CreateRequest request = new CreateRequest()
                {
                    Name = Name
                };

                CreateResponse response = await serviceFactory.CreateMobileBrowsersService().Create(request);
                
                var options = new ToastOptions
                {
                    Title = "Success",
                    Message = "Mobile browser was created successfully!",
                    ToastLevel = ToastLevel.Success
                };

                toastService.Show(options);

                // The CreateResponse is handed back as modal data, so the opener can add the row
                // without reloading the list.
                modalService.Close(new ModalResponse(ModalResult.OK, response));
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
                // Runs after both the success path and the error path, so IsLoading is cleared
                // even though the modal has already closed.
                IsLoading = false;
            }
        }

        public void Close()
        {
            modalService.Close(ModalResponse.Cancel);
        }

        /// <summary>
        /// Name must be present and at most 200 characters, so a 201-character name fails form
        /// validation; Save itself does not check this.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string Name { get; set; }
        public bool IsLoading { get; private set; }
    }
}
