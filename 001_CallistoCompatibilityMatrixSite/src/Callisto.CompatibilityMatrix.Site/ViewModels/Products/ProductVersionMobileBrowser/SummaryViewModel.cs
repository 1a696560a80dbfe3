/*
 * Row model for the mobile browsers listed under a product version; Edit opens the Upsert
 * component titled Edit Mobile Browser with the row's three IDs and returns the modal's result.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileBrowser;
using MobileBrowserSummaryViewModel = Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileBrowser.SummaryViewModel;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBrowser;

public class SummaryViewModel : ITableViewModel
{
    readonly IModalService modalService;

    public SummaryViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    public async Task<ModalResult> Edit()
    {
        // String keys are not compiler-checked against Upsert's parameters, so they must be kept
        // in step by hand.
        var parameters = new Dictionary<string, object>
        {
            { "ProductID", this.ProductID },
            { "ProductVersionID", this.ProductVersionID },
            { "MobileBrowserID", this.MobileBrowserID }
        };

        var response = await this.modalService.Show<Upsert>("Edit Mobile Browser", parameters);

        // Returns just the ModalResult, not the response payload.
        return response.Result;
    }

    public int ProductID
    {
        get;
        set;
    }

    public int ProductVersionID
    {
        get;
        set;
    }

    public Guid MobileBrowserID
    {
        get;
        set;
    }

    /// <summary>
    /// Stays null until assigned, since it has no initializer.
    /// </summary>
    public MobileBrowserSummaryViewModel MobileBrowser
    {
        get;
        set;
    }

    public bool ShowChildContent
    {
        get;
        set;
    }
}
