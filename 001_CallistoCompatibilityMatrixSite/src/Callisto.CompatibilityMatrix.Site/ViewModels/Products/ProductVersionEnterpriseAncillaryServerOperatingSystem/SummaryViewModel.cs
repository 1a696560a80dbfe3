/*
 * Holds the IDs and operating-system summary for one enterprise ancillary server operating system
 * entry of a product version, and opens an edit dialog for it. Edit puts the three IDs into a
 * dictionary keyed by the Update component's property names, so the service can hand them to
 * Update as parameters. It then awaits the modal service. The IDs should therefore be set before
 * Edit is called.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem;

public class SummaryViewModel : ITableViewModel
{
  private readonly IModalService modalService;

  public SummaryViewModel(IModalService modalService)
  {
    this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
  }

  public int ProductID { get; set; }
  public int ProductVersionID { get; set; }
  public int ProductVersionEnterpriseAncillaryServerOperatingSystemID { get; set; }
  public Config.OperatingSystem.SummaryViewModel OperatingSystem { get; set; } = new Config.OperatingSystem.SummaryViewModel();

  public bool ShowChildContent { get; set; }

  public async Task<ModalResult> Edit()
  {
    Dictionary<string, object?> parameters = new Dictionary<string, object?>
    {
            { nameof(Update.ProductID), ProductID },
            { nameof(Update.ProductVersionID), ProductVersionID },
            { nameof(Update.ProductVersionEnterpriseAncillaryServerOperatingSystemID), ProductVersionEnterpriseAncillaryServerOperatingSystemID }
    };

    // Only the response's Result reaches the caller, and any other data in the response is
    // dropped.
    ModalResponse response = await modalService.Show<Update>("Edit Enterprise Ancillary Server Operating System", parameters);
    return response.Result;
  }
}
