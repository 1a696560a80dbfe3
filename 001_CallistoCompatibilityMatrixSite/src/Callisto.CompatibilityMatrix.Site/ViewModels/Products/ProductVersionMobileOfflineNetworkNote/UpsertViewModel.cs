/*
 * Backs the modal form that creates or edits an offline network note on a product version. Load
 * records the product and version IDs. Only when a note ID is supplied does it fetch that note and
 * hand it to a mapping call with this instance; otherwise the form keeps its current values. Save
 * converts this instance to a DTO and upserts it. It closes the modal with Success and the
 * returned record, or after any exception shows an error toast and closes as cancelled.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileOfflineNetworkNote
{
    internal class UpsertViewModel
    {

        private readonly IModalService modalService;
        private readonly IToastService toastService;
        private readonly IServiceFactory serviceFactory;

        [Required]
        public int ProductID { get; set; }
        [Required]
        public int ProductVersionID { get; set; }
        [Required]
        public Guid ProductVersionMobileOfflineNetworkNoteID { get; set; }
        public string Notes { get; set; }
        public bool DisconnectSpt { get; set; }


        public bool IsLoading { get; private set; }

        public UpsertViewModel(
            IModalService modalService,
            IToastService toastService,
            IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new System.ArgumentNullException(nameof(modalService));
            this.toastService = toastService ?? throw new System.ArgumentNullException(nameof(toastService));
            this.serviceFactory = serviceFactory ?? throw new System.ArgumentNullException(nameof(serviceFactory));
        }

        /// <summary>
        /// Save reads ProductID and ProductVersionID from the properties set here, so the two calls
        /// share state through this instance.
        /// </summary>
        public async System.Threading.Tasks.Task Load(int productID, int productVersionID, System.Guid? productVersionMobileOfflineNetworkNoteID)
        {
            try
            {
                this.IsLoading = true;
                this.ProductID = productID;
                this.ProductVersionID = productVersionID;

                // A null ID takes the create path: nothing is fetched, and
                // ProductVersionMobileOfflineNetworkNoteID is not assigned by Load.
                if (productVersionMobileOfflineNetworkNoteID.HasValue)
                {
                    var details = await this.serviceFactory.CreateProductVersionMobileOfflineNetworkNotesService().Get(productID, productVersionID, productVersionMobileOfflineNetworkNoteID.Value);
                    details.ToUpsertViewModel(productID, this);
                }
            }
            finally
            {
                this.IsLoading = false;
            }
        }

        public async System.Threading.Tasks.Task Save()
        {
            try
            {
                this.IsLoading = true;
                var dto = this.ToUpsertDto();
                // On the create path Load never assigned the note ID, so the value sent is
                // whatever the instance already held.
                var details = await this.serviceFactory.CreateProductVersionMobileOfflineNetworkNotesService().Upsert(this.ProductID, this.ProductVersionID, this.ProductVersionMobileOfflineNetworkNoteID, dto);
                this.toastService.Show(new ToastOptions()
                {
                    Title = "Success",
                    Message = "Mobile offline network note was saved successfully!",
                    ToastLevel = ToastLevel.Success
                });
                // Success carries the saved record back to whoever opened the modal.
                modalService.Close(new ModalResponse(ModalResult.Success, details));
            }
            catch (System.Exception ex)
            {
                this.toastService.Show(new ToastOptions()
                {
                    Title = "Error",
                    Message = ex.Message,
                    ToastLevel = ToastLevel.Error
                });
                // A failed save still closes the modal, reporting Cancel rather than leaving the
                // form open.
                this.Close();
            }
            finally
            {
                this.IsLoading = false;
            }
        }

        public void Close()
        {
            this.modalService.Close(ModalResponse.Cancel);
        }
    }

}
