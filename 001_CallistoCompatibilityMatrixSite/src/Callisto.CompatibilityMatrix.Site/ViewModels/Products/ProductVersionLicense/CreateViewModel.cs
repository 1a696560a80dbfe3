/*
 * Backs a modal form that assigns a license to a product version. Load stores the product and
 * version IDs and fills the license dropdown from the licenses service. Save turns LicenseID and
 * Notes into a create request posted under those IDs. On success it toasts and closes the modal as
 * OK with the response; any exception is toasted and the modal closes as cancelled.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Shared.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLicense
{
    internal class CreateViewModel
    {
        private readonly IModalService modalService;
        private readonly IToastService toastService;
        private readonly IServiceFactory serviceFactory;

        /// <summary>
        /// Only Load sets this ID and ProductVersionID, because the setters are private, so Save
        /// depends on Load running first or it posts zeros.
        /// </summary>
        [Required]
        public int ProductID { get; private set; }

        [Required]
        public int ProductVersionID { get; private set; }

        [Required]
        public int LicenseID { get; set; }
        
        public string? Notes { get; set; }

        /// <summary>
        /// An empty initial list keeps the dropdown renderable until Load replaces it.
        /// </summary>
        public IEnumerable<SelectOptionViewModel> SelectableLicenses { get; private set; } = new List<SelectOptionViewModel>();
        
        public bool IsLoading { get; private set; }

        public CreateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load(int productID, int productVersionID)
        {
            this.ProductID = productID;
            this.ProductVersionID = productVersionID;
            // The IDs are assigned before the await, so a failed list call leaves them set and the
            // options unchanged, and the exception propagates.
            this.SelectableLicenses = await GetSelectableLicenses();
        }

        public async Task Save()
        {
            try
            {
                IsLoading = true;

                // The request is built from the current state when Save runs.
                var request = this.ToCreateDto();

                var response = await serviceFactory.CreateProductVersionLicensesService().Create(ProductID, ProductVersionID, request);

                toastService.Show(new ToastOptions
                {
                    Title = "Success",
                    Message = "License was created successfully!",
                    ToastLevel = ToastLevel.Success
                });

                // OK plus the response lets the opener pick up the new license link.
                modalService.Close(new ModalResponse(ModalResult.OK, response));
            }
            catch (Exception ex)
            {
                toastService.Show(new ToastOptions
                {
                    Title = "Error",
                    Message = ex.Message,
                    ToastLevel = ToastLevel.Error
                });

                // Failures close through Close, which reports Cancel; the error text reaches the
                // user only through the toast.
                this.Close();
            }
            finally
            {
                // Resets the flag whether the save succeeded or failed.
                IsLoading = false;
            }
        }

        public void Close()
        {
            modalService.Close(ModalResponse.Cancel);
        }

        private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableLicenses()
        {
            var response = await serviceFactory.CreateLicensesService().List();

            // Deferred mapping: each enumeration turns response.Items into new options, with the
            // ID as a string value and the name as the text. Nothing is preselected.
            return response.Items.Select(x =>
            {
                return new SelectOptionViewModel
                {
                    Value = x.ID.ToString(),
                    Text = x.Name
                };
            });
        }
    }
}
