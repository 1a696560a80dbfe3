/*
 * One table row for a DBMS linked to a product version. Edit opens the Update component in a
 * modal, passing the row's product, version and link IDs as parameters. It hands back only the
 * ModalResult, so the caller learns Ok or Cancel but not the edited data.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRemoteClientTechnologyDbms;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyDbms;

public class SummaryViewModel : ITableViewModel
{
    private readonly IModalService modalService;
    /// <summary>
    /// Unlike a null! default, new() makes this readable before any caller assigns it.
    /// </summary>
    public Config.Dbms.SummaryViewModel Dbms           { get; set; } = new();
    public int      ProductID                          { get; set; }
    public int      ProductVersionID                   { get; set; }
    public int      ProductVersionRemoteClientTechnologyDbmsID { get; set; }
    public bool     ShowChildContent                   { get; set; }

    public SummaryViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    public async Task<ModalResult> Edit()
    {
        // The dictionary keys come from nameof on the Update component's properties, so they track
        // its parameter names through renames.
        var response = await modalService.Show<Update>("Edit Remote Client Technology DBMS", new Dictionary<string, object>
        {
            {nameof(Update.ProductID), ProductID},
            {nameof(Update.ProductVersionID), ProductVersionID},
            {nameof(Update.ProductVersionRemoteClientTechnologyDbmsID), ProductVersionRemoteClientTechnologyDbmsID}
        });
        return response.Result;
    }
}
