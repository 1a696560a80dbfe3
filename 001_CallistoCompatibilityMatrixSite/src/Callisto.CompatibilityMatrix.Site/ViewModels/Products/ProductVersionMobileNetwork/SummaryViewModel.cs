/*
 * Row model for one product version's mobile network in a table. Edit opens the Upsert component
 * in a modal seeded with this row's IDs and returns the result the modal closed with. The nested
 * network summary and ShowChildContent are plain display state.
 */
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileNetwork;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileNetwork;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileNetwork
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
            // Keys come from nameof, so renaming ProductID, ProductVersionID or MobileNetworkID
            // changes the parameter names the modal receives.
            var show = await modalService.Show<Upsert>("Edit Mobile Network", new Dictionary<string, object>() {
                { nameof(this.ProductID), this.ProductID },
                { nameof(this.ProductVersionID), this.ProductVersionID },
                { nameof(this.MobileNetworkID), this.MobileNetworkID }
            });
            return show.Result;
        }

        public int ProductID { get; set; }

        public int ProductVersionID { get; set; }

        public Guid MobileNetworkID { get; set; }

        public Config.MobileNetwork.SummaryViewModel MobileNetwork { get; set; }

        public bool ShowChildContent { get; set; }
    }

}
