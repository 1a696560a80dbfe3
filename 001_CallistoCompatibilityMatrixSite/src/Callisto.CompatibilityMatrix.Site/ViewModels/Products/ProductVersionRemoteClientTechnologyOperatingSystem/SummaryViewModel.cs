/*
 * One row-level item (an ITableViewModel) for an operating system linked to a product version,
 * with an edit action. Edit passes the row's three IDs to the Update component through the modal
 * service and returns the dialog's ModalResult, so the caller can decide what to do next.
 */
#nullable enable

using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyOperatingSystem;

public class SummaryViewModel : ITableViewModel
{
    private readonly IModalService modalService;

    public Config.OperatingSystem.SummaryViewModel OperatingSystem { get; set; } = new Config.OperatingSystem.SummaryViewModel();

    public SummaryViewModel(IModalService modalService)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    }

    public async Task<ModalResult> Edit()
    {
        // Keys come from nameof on the Update component's properties, so they match its parameter
        // names; renaming a property changes its key too.
        var parameters = new Dictionary<string, object>
        {
            { nameof(Components.Products.ProductVersionRemoteClientTechnologyOperatingSystem.Update.ProductID), ProductID },
            { nameof(Components.Products.ProductVersionRemoteClientTechnologyOperatingSystem.Update.ProductVersionID), ProductVersionID },
            { nameof(Components.Products.ProductVersionRemoteClientTechnologyOperatingSystem.Update.ProductVersionRemoteClientTechnologyOperatingSystemID), ProductVersionRemoteClientTechnologyOperatingSystemID }
        };

        var result = await modalService.Show<Components.Products.ProductVersionRemoteClientTechnologyOperatingSystem.Update>(
            "Edit Remote Client Technology Operating System",
            parameters);

        // Only the ModalResult is returned, and any payload the dialog closed with is dropped
        // here.
        var response = result.Result;

        return response;
    }

    public int ProductID { get; set; }

    public int ProductVersionID { get; set; }

    public int ProductVersionRemoteClientTechnologyOperatingSystemID { get; set; }

    public bool ShowChildContent { get; set; }
}
