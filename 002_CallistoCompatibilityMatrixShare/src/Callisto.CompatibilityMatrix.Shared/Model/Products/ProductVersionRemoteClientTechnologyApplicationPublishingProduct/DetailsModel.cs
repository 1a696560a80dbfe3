/*
 * Read model for a remote-client-technology application-publishing product link: link ID,
 * product-version ID, application-publishing product ID, notes and an embedded Config summary.
 */
namespace Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct
{
    public class DetailsModel
    {
        public int ProductVersionRemoteClientTechnologyApplicationPublishingProductID { get; set; }
        public int ProductVersionID { get; set; }
        public int ApplicationPublishingProductID { get; set; }
        public string? Notes { get; set; }
        public Config.ApplicationPublishingProduct.SummaryModel ApplicationPublishingProduct { get; set; }
    }
}
