/*
 * Table row model for an operating system attached to a product version. Edit shows the Upsert
 * component in a modal seeded with the product, version and operating-system IDs, and returns the
 * result the modal closed with. The nested summary and ShowChildContent only feed display.
 */
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileOperatingSystem;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileOperatingSystem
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
            // Each key is a nameof of its property, so renaming a property renames the parameter
            // the modal receives.
            var show = await modalService.Show<Upsert>("Edit Mobile Operating System", new Dictionary<string, object>() {
                { nameof(this.ProductID), this.ProductID },
                { nameof(this.ProductVersionID), this.ProductVersionID },
                { nameof(this.MobileOperatingSystemID), this.MobileOperatingSystemID }
            });
            return show.Result;
        }

        public int ProductID { get; set; }

        public int ProductVersionID { get; set; }

        public Guid MobileOperatingSystemID { get; set; }

        public Config.MobileOperatingSystem.SummaryViewModel MobileOperatingSystem { get; set; }

        public bool ShowChildContent { get; set; }
    }

}
