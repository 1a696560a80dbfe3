/*
 * Stands for one integrated-product row in a table and opens that row's edit dialog. Edit passes
 * the row's three IDs to the Update component as modal parameters and returns the result from the
 * modal reference.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionIntegratedProduct;
using IntegratedProductSummaryViewModel = Callisto.CompatibilityMatrix.Site.ViewModels.Config.IntegratedProduct.SummaryViewModel;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionIntegratedProduct
{
    public class SummaryViewModel : ITableViewModel
    {
        private readonly IModalService modalService;

        public int ProductID { get; set; }

        public int ProductVersionID { get; set; }

        public int ProductVersionIntegratedProductID { get; set; }

        /// <summary>
        /// There is no initializer, so this is null until the code that builds the row assigns it.
        /// </summary>
        public IntegratedProductSummaryViewModel IntegratedProduct { get; set; }

        public bool ShowChildContent { get; set; }

        public SummaryViewModel(IModalService modalService)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        }

        public async Task<ModalResult> Edit()
        {
            // The keys come from nameof on Update's properties, so they stay matched to those
            // parameter names if the properties are renamed.
            var modalParameters = new Dictionary<string, object>()
            {
                { nameof(Update.ProductID),                         this.ProductID },
                { nameof(Update.ProductVersionID),                  this.ProductVersionID },
                { nameof(Update.ProductVersionIntegratedProductID), this.ProductVersionIntegratedProductID }
            };

            // The string is the dialog title.
            var modalReference = await modalService.Show<Update>("Edit Integrated Product", modalParameters);
            
            return modalReference.Result;
        }
    }
}
