/*
 * Table row model for a product version's enterprise ancillary server DBMS. Edit opens the Update
 * component in a modal titled "Edit Enterprise Ancillary Server DBMS", passing the row's three IDs
 * keyed by their property names, and returns the modal's result.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseAncillaryServerDbms;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseAncillaryServerDbms;

public class SummaryViewModel : ITableViewModel
{
    private readonly IModalService modalService;

    public int ProductID { get; set; }

    public int ProductVersionID { get; set; }

    public int ProductVersionEnterpriseAncillaryServerDbmsID { get; set; }

    /// <summary>
    /// Initialized so the row can be displayed before a DBMS summary is assigned.
    /// </summary>
    public Config.Dbms.SummaryViewModel Dbms { get; set; } = new Config.Dbms.SummaryViewModel();

    public bool ShowChildContent { get; set; }

    public SummaryViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    /// <summary>
    /// The keys come from nameof, so renaming any of the three ID properties changes the parameter
    /// name the modal receives.
    /// </summary>
    public async Task<ModalResult> Edit()
    {
        return (await modalService
            .Show<Update>(
                $"Edit Enterprise Ancillary Server DBMS",
                new Dictionary<string, object>
                {
                    { nameof(ProductID), ProductID },
                    { nameof(ProductVersionID), ProductVersionID },
                    { nameof(ProductVersionEnterpriseAncillaryServerDbmsID), ProductVersionEnterpriseAncillaryServerDbmsID }
                }))
            .Result;
    }
}
