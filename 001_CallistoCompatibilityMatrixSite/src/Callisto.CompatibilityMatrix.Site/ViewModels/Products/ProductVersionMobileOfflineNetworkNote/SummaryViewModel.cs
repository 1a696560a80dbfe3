/*
 * Row model for one offline network note in a product version's table. Edit opens the Upsert
 * component in a modal, passing the product, version and note IDs as named parameters, and returns
 * the modal's result. Notes and ShowChildContent are display state only.
 */
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileOfflineNetworkNote;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileOfflineNetworkNote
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
            // Parameter names come from nameof, so renaming any of the three ID properties changes
            // what the modal component is given.
            var show = await modalService.Show<Upsert>("Edit Mobile Offline Network Note", new Dictionary<string, object>() {
                { nameof(this.ProductID), this.ProductID },
                { nameof(this.ProductVersionID), this.ProductVersionID },
                { nameof(this.ProductVersionMobileOfflineNetworkNoteID), this.ProductVersionMobileOfflineNetworkNoteID }
            });
            return show.Result;
        }

        public int ProductID { get; set; }

        public int ProductVersionID { get; set; }

        public Guid ProductVersionMobileOfflineNetworkNoteID { get; set; }

        public string Notes { get; set; }

        public bool ShowChildContent { get; set; }
    }

}
