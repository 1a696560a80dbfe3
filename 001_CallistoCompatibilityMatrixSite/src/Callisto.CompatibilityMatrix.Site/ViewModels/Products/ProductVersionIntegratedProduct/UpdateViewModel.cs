/*
 * Backs the modal that edits an existing integrated-product link of a product version. Load
 * fetches the link by its three IDs, maps the response into this instance, and then builds the
 * dropdown with the current IntegratedProductID marked as selected. Save sends the edited state as
 * an update request under the stored IDs. On success it shows a toast and closes the modal as OK
 * with the response; on any exception it shows the message and closes the modal as cancelled.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Shared.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionIntegratedProduct
{
    internal class UpdateViewModel
    {
        private readonly IModalService modalService;
        private readonly IToastService toastService;
        private readonly IServiceFactory serviceFactory;

        /// <summary>
        /// All four IDs have public setters, and Save posts whatever values they hold when it runs.
        /// </summary>
        [Required]
        public int ProductID { get; set; }

        [Required]
        public int ProductVersionID { get; set; }

        [Required]
        public int ProductVersionIntegratedProductID { get; set; }

        [Required]
        public int IntegratedProductID { get; set; }

        public string? Notes { get; set; }

        /// <summary>
        /// Empty until Load finishes, so the select can render right away.
        /// </summary>
        public IEnumerable<SelectOptionViewModel> SelectableIntegratedProducts { get; private set; } = new List<SelectOptionViewModel>();
        
        public bool IsLoading { get; private set; }

        public UpdateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load(int productID, int productVersionID, int productVersionIntegratedProductID)
        {
            try
            {
                IsLoading = true;

                var response = await serviceFactory.CreateProductVersionIntegratedProductsService().Get(productID, productVersionID, productVersionIntegratedProductID);

                response.ToUpdateViewModel(productID, vm: this);

                // This runs after the mapping call, so the ID read here is whatever that call
                // wrote. The option whose ID equals it is the one flagged as selected.
                SelectableIntegratedProducts = await GetSelectableIntegratedProducts(IntegratedProductID);
            }
            finally
            {
                // A failure in Get or in List propagates uncaught, and IsLoading is still cleared
                // here.
                IsLoading = false;
            }
        }

        public async Task Save()
        {
            try
            {
                IsLoading = true;

                // The request reflects the property values as they stand when Save runs.
                var request = this.ToUpdateDto();

                var response = await serviceFactory.CreateProductVersionIntegratedProductsService().Update(ProductID, ProductVersionID, ProductVersionIntegratedProductID, request);

                toastService.Show(new ToastOptions
                {
                    Title = "Success",
                    Message = "Integrated product was updated successfully!",
                    ToastLevel = ToastLevel.Success
                });

                // The OK result carries the update response back to the opener.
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
                
                // Errors end through Close, so the opener sees Cancel, the same result as a user
                // dismissal.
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
        
        private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableIntegratedProducts(int selectedIntegratedProductID)
        {
            var response = await serviceFactory.CreateIntegratedProductsService().List();

            // The projection is deferred. For example, items with IDs 3 and 7 and a selected ID of
            // 7 give two options with values "3" and "7", and only the second is selected.
            // Enumerating the result again rebuilds both options.
            return response.Items.Select(x =>
            {
                return new SelectOptionViewModel
                {
                    Value = x.ID.ToString(),
                    Text = x.Name,
                    IsSelected = x.ID == selectedIntegratedProductID
                };
            });
        }
    }
}
