/*
 * Table row for a product version's Mobile BES licenses; Edit opens the Upsert component in a
 * modal with this row's IDs and hands back the resulting ModalResult.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileBESLicense;
using MobileBESLicenseSummaryViewModel = Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileBESLicense.SummaryViewModel;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBESLicense;

public class SummaryViewModel : ITableViewModel
{
    readonly IModalService modalService;

    public SummaryViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    public async Task<ModalResult> Edit()
    {
        // Parameter names are string keys, so renaming a parameter on Upsert means changing the
        // matching key here too.
        var parameters = new Dictionary<string, object>
        {
            { "ProductID", this.ProductID },
            { "ProductVersionID", this.ProductVersionID },
            { "MobileBESLicenseID", this.MobileBESLicenseID }
        };

        var response = await this.modalService.Show<Upsert>("Edit Mobile BES License", parameters);

        // The response's payload is discarded; callers see only the result.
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

    public Guid MobileBESLicenseID
    {
        get;
        set;
    }

    /// <summary>
    /// Has no initializer and stays null until assigned by whoever builds the row.
    /// </summary>
    public MobileBESLicenseSummaryViewModel MobileBESLicense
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
