/*
 * Table row model for a mobile requirement on a product version. Edit opens the Upsert component
 * in a modal titled for requirements, seeded with the product, version and requirement IDs, and
 * returns the result the modal closed with. The nested summary and ShowChildContent serve display
 * only.
 */
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileRequirement;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileRequirement;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileRequirement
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
            // Keys are produced by nameof, so renaming any of the three ID properties renames the
            // parameter passed into the modal.
            var show = await modalService.Show<Upsert>("Edit Mobile Requirement", new Dictionary<string, object>() {
                { nameof(this.ProductID), this.ProductID },
                { nameof(this.ProductVersionID), this.ProductVersionID },
                { nameof(this.MobileRequirementID), this.MobileRequirementID }
            });
            return show.Result;
        }

        public int ProductID { get; set; }

        public int ProductVersionID { get; set; }

        public Guid MobileRequirementID { get; set; }

        public Config.MobileRequirement.SummaryViewModel MobileRequirement { get; set; }

        public bool ShowChildContent { get; set; }
    }

}
