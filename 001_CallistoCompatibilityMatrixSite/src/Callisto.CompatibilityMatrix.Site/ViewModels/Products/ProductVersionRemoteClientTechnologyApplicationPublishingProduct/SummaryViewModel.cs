/*
 * One table row for an application publishing product linked to a product version. It can open
 * that row's edit modal. Edit shows the Update component, passing the row's three IDs as named
 * parameters. It returns only the modal's result and discards any data the modal sends back.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct;

public class SummaryViewModel : ITableViewModel
{
    private readonly IModalService modalService;
    public           int           ProductID                                         { get; set; }
    public           int           ProductVersionID                                  { get; set; }
    public           int           ProductVersionRemoteClientTechnologyApplicationPublishingProductID { get; set; }
    /// <summary>
    /// null! gives no real default: the property must be assigned before anything reads it, or the
    /// reader gets a null reference.
    /// </summary>
    public Config.ApplicationPublishingProduct.SummaryViewModel ApplicationPublishingProduct { get; set; } = null!;
    public bool            ShowChildContent             { get; set; }

    public SummaryViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    public async Task<ModalResult> Edit()
    {
        // Keys come from nameof on the Update component's properties, so they always match its
        // parameter names, even after a rename.
        var response = await modalService.Show<Update>("Edit Remote Client Technology Application Publishing Product", new Dictionary<string, object>
        {
            {nameof(Update.ProductID), ProductID},
            {nameof(Update.ProductVersionID), ProductVersionID},
            {nameof(Update.ProductVersionRemoteClientTechnologyApplicationPublishingProductID), ProductVersionRemoteClientTechnologyApplicationPublishingProductID}
        });
        // Only the ModalResult is returned, so a caller can tell Ok from Cancel but never sees the
        // updated record.
        return response.Result;
    }
}
