/*
 * Backs the modal that edits an existing license link of a product version. Load fetches the link
 * by its three IDs, maps the response into this instance, and then builds the license dropdown
 * with the current LicenseID marked as selected. Save sends the edited state as an update request
 * under the stored IDs. On success it toasts and closes the modal as OK with the response; any
 * exception is toasted and the modal closes as cancelled.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Shared.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLicense
{
    internal class UpdateViewModel
    {
        private readonly IModalService modalService;
        private readonly IToastService toastService;
        private readonly IServiceFactory serviceFactory;

        /// <summary>
        /// The setters are public, and Save uses whatever IDs are present when it is called.
        /// </summary>
        [Required]
        public int ProductID { get; set; }

        [Required]
        public int ProductVersionID { get; set; }

        [Required]
        public int ProductVersionLicenseID { get; set; }

        [Required]
        public int LicenseID { get; set; }

        public string? Notes { get; set; }

        /// <summary>
        /// Empty until Load finishes, so the select can render immediately.
        /// </summary>
        public IEnumerable<SelectOptionViewModel> SelectableLicenses { get; private set; } = new List<SelectOptionViewModel>();
        
        public bool IsLoading { get; private set; }

        public UpdateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load(int productID, int productVersionID, int productVersionLicenseID)
        {
            try
            {
                IsLoading = true;

                var response = await serviceFactory.CreateProductVersionLicensesService().Get(productID, productVersionID, productVersionLicenseID);

                response.ToUpdateViewModel(productID, vm: this);

                // The order matters: LicenseID is read only after the mapping call, so the option
                // marked selected matches whatever that call set.
                SelectableLicenses = await GetSelectableLicenses(LicenseID);
            }
            finally
            {
                // Exceptions from Get or List propagate, and this still clears IsLoading.
                IsLoading = false;
            }
        }

        public async Task Save()
        {
            try
            {
                IsLoading = true;

                var request = this.ToUpdateDto();

                var response = await serviceFactory.CreateProductVersionLicensesService().Update(ProductID, ProductVersionID, ProductVersionLicenseID, request);

                toastService.Show(new ToastOptions
                {
                    Title = "Success",
                    Message = "License was updated successfully!",
                    ToastLevel = ToastLevel.Success
                });

                // The update response travels back to the opener inside the OK result.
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

                // An error closes the modal as Cancel, the same result as a user dismissal.
                this.Close();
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

        private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableLicenses(int selectedLicenseID)
        {
            var response = await serviceFactory.CreateLicensesService().List();

            // Lazy projection. For example, licenses with IDs 2 and 5 and a selected ID of 2 give
            // options "2" (selected) and "5". Each enumeration builds new options.
            return response.Items.Select(x =>
            {
                return new SelectOptionViewModel
                {
                    Value = x.ID.ToString(),
                    Text = x.Name,
                    IsSelected = x.ID == selectedLicenseID
                };
            });
        }
    }
}
