/*
 * Table row model for a whitelisted mobile device on a product version. Edit opens the Upsert
 * component in a modal seeded with the product, version and device IDs, and returns the result the
 * modal closed with. The nested device summary and ShowChildContent are only for display.
 */
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileWhitelistDevice;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileWhitelistDevice;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileWhitelistDevice
{

    public class SummaryViewModel : ITableViewModel
    {
        private readonly IModalService modalService;

        public SummaryViewModel(IModalService modalService)
        {
            this.modalService = modalService ?? throw new System.ArgumentNullException(nameof(modalService));
        }
        public async Task<ModalResult> Edit()
        {
            // Parameter keys come from nameof, so renaming ProductID, ProductVersionID or
            // MobileWhitelistDeviceID changes what the modal is handed.
            var show = await modalService.Show<Upsert>("Edit Mobile Whitelist Device", new Dictionary<string, object>() {
                { nameof(this.ProductID), this.ProductID },
                { nameof(this.ProductVersionID), this.ProductVersionID },
                { nameof(this.MobileWhitelistDeviceID), this.MobileWhitelistDeviceID }
            });
            return show.Result;
        }

        public int ProductID { get; set; }

        public int ProductVersionID { get; set; }

        public Guid MobileWhitelistDeviceID { get; set; }

        public Config.MobileWhitelistDevice.SummaryViewModel MobileWhitelistDevice { get; set; }

        public bool ShowChildContent { get; set; }
    }

}
