/*
 * Backs the modal form that adds or edits a mobile requirement on a product version. Load stores
 * the product and version IDs. When a requirement ID is supplied it fetches the existing link and
 * hands it with this instance to a mapping call, then it always builds dropdown options from every
 * requirement. Save maps this instance to a DTO, upserts it and shows a toast. It closes the modal
 * with Success plus the saved record, or with Cancel when anything throws.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileRequirement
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
        public Guid MobileRequirementID { get; set; }
        public string Notes { get; set; }
        public IEnumerable<SelectOptionViewModel> SelectableMobileRequirements { get; private set; } = new List<SelectOptionViewModel>();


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

        public async System.Threading.Tasks.Task Load(int productID, int productVersionID, System.Guid? mobileRequirementID)
        {
            try
            {
                this.IsLoading = true;
                this.ProductID = productID;
                this.ProductVersionID = productVersionID;

                // Without an ID nothing is fetched, and MobileRequirementID keeps whatever value
                // it already had.
                if (mobileRequirementID.HasValue)
                {
                    var details = await this.serviceFactory.CreateProductVersionMobileRequirementsService().Get(productID, productVersionID, mobileRequirementID.Value);
                    details.ToUpsertViewModel(productID, this);
                }

                // Kept after the mapping step so the option marked selected reflects the ID
                // applied from an existing record; moved earlier, it would compare against the
                // pre-load value.
                this.SelectableMobileRequirements = await this.GetSelectableMobileRequirements(this.MobileRequirementID);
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
                // DTO building is inside the try, so its failures reach the same error toast and
                // cancel path as a failed upsert.
                var dto = this.ToUpsertDto();
                var details = await this.serviceFactory.CreateProductVersionMobileRequirementsService().Upsert(this.ProductID, this.ProductVersionID, this.MobileRequirementID, dto);
                this.toastService.Show(new ToastOptions()
                {
                    Title = "Success",
                    Message = "Mobile requirement was saved successfully!",
                    ToastLevel = ToastLevel.Success
                });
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
                // The modal closes as cancelled after an error, so the opener never receives
                // Success for a failed save.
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

        /// <summary>
        /// Awaits the requirements list once and maps each item to an option with its ID as text
        /// for Value, its name for Text, and IsSelected when its ID equals the given one. Example:
        /// items A and B with B's ID passed in give A unselected and B selected. The projection is
        /// deferred and reruns on each enumeration.
        /// </summary>
        private async System.Threading.Tasks.Task<IEnumerable<SelectOptionViewModel>> GetSelectableMobileRequirements(System.Guid selectedMobileRequirementID)
        {
            return (await this.serviceFactory.CreateMobileRequirementsService().List()).Items.Select(x =>
            {
                return new SelectOptionViewModel()
                {
                    Value = x.ID.ToString(),
                    Text = x.Name,
                    IsSelected = x.ID == selectedMobileRequirementID
                };
            });
        }
    }

}
