/*
 * Stands for one license row in a table and opens that row's edit dialog. Edit passes the row's
 * three IDs to the Update component as modal parameters and returns the result from the modal
 * reference.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionLicense;
using LicenseSummaryViewModel = Callisto.CompatibilityMatrix.Site.ViewModels.Config.License.SummaryViewModel;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLicense
{
    public class SummaryViewModel : ITableViewModel
    {
        private readonly IModalService modalService;

        public int ProductID { get; set; }

        public int ProductVersionID { get; set; }

        public int ProductVersionLicenseID { get; set; }

        /// <summary>
        /// There is no initializer, so this stays null until the row builder sets it.
        /// </summary>
        public LicenseSummaryViewModel License { get; set; }

        public bool ShowChildContent { get; set; }

        public SummaryViewModel(IModalService modalService)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        }

        public async Task<ModalResult> Edit()
        {
            // Using nameof on Update's properties keeps these keys matched to its parameter names.
            var modalParameters = new Dictionary<string, object>()
            {
                { nameof(Update.ProductID),                 this.ProductID },
                { nameof(Update.ProductVersionID),          this.ProductVersionID },
                { nameof(Update.ProductVersionLicenseID),   this.ProductVersionLicenseID }
            };

            // The string is the dialog title.
            var modalReference = await modalService.Show<Update>("Edit License", modalParameters);
            
            return modalReference.Result;
        }
    }
}
