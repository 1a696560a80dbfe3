/*
 * Backs the modal form that adds or edits an operating system on a product version. Load stores
 * the product and version IDs. It fetches the existing link only when an ID is supplied and hands
 * it with this instance to a mapping call, then builds dropdown options from the full
 * operating-system list. Save turns this instance into a DTO, upserts it, shows a toast and closes
 * the modal. It closes with Success and the saved record, or with Cancel after any exception.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileOperatingSystem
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
        public Guid MobileOperatingSystemID { get; set; }
        public string Notes { get; set; }
        public IEnumerable<SelectOptionViewModel> SelectableMobileOperatingSystems { get; private set; } = new List<SelectOptionViewModel>();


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

        public async System.Threading.Tasks.Task Load(int productID, int productVersionID, System.Guid? mobileOperatingSystemID)
        {
            try
            {
                this.IsLoading = true;
                this.ProductID = productID;
                this.ProductVersionID = productVersionID;

                // Null means a new link: nothing is fetched, and MobileOperatingSystemID keeps its
                // current value.
                if (mobileOperatingSystemID.HasValue)
                {
                    var details = await this.serviceFactory.CreateProductVersionMobileOperatingSystemsService().Get(productID, productVersionID, mobileOperatingSystemID.Value);
                    details.ToUpsertViewModel(productID, this);
                }

                // Must stay after the mapping step, so the selected flag compares against the ID
                // as it stands once an existing record has been applied; run earlier, it would
                // match the pre-load value.
                this.SelectableMobileOperatingSystems = await this.GetSelectableMobileOperatingSystems(this.MobileOperatingSystemID);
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
                // ToUpsertDto sits inside the try, so a failure building the DTO is reported by
                // the same error toast as a failed upsert.
                var dto = this.ToUpsertDto();
                var details = await this.serviceFactory.CreateProductVersionMobileOperatingSystemsService().Upsert(this.ProductID, this.ProductVersionID, this.MobileOperatingSystemID, dto);
                this.toastService.Show(new ToastOptions()
                {
                    Title = "Success",
                    Message = "Mobile operating system was saved successfully!",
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
                // Closes with Cancel, so the opener sees a cancelled result rather than Success
                // after a failed save.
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
        /// Awaits the full operating-system list once, then projects each item into an option whose
        /// Value is its ID as text and whose Text is its name. Select is deferred, so the options
        /// are rebuilt on every enumeration. Example: items A and B with the selected ID equal to
        /// B's give A unselected and B selected.
        /// </summary>
        private async System.Threading.Tasks.Task<IEnumerable<SelectOptionViewModel>> GetSelectableMobileOperatingSystems(System.Guid selectedMobileOperatingSystemID)
        {
            return (await this.serviceFactory.CreateMobileOperatingSystemsService().List()).Items.Select(x =>
            {
                return new SelectOptionViewModel()
                {
                    Value = x.ID.ToString(),
                    Text = x.Name,
                    IsSelected = x.ID == selectedMobileOperatingSystemID
                };
            });
        }
    }

}
