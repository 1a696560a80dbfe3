/*
 * Holds the IDs and DBMS summary for one enterprise client DBMS entry of a product version, and
 * opens an edit dialog for it. Edit passes the three IDs to the Update component as modal
 * parameters and returns only the modal's result. The IDs should therefore be set before Edit is
 * called.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseClientDbms;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseClientDbms;

public class SummaryViewModel : ITableViewModel
{
  private readonly IModalService modalService;

  public SummaryViewModel(IModalService modalService)
  {
    this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
  }

  public int ProductID { get; set; }
  public int ProductVersionID { get; set; }
  public int ProductVersionEnterpriseClientDbmsID { get; set; }
  public Config.Dbms.SummaryViewModel Dbms { get; set; } = new Config.Dbms.SummaryViewModel();

  public bool ShowChildContent { get; set; }

  public async Task<ModalResult> Edit()
  {
    // The keys come from nameof on Update, so renaming an Update property keeps these keys
    // matching it.
    Dictionary<string, object?> parameters = new Dictionary<string, object?>
    {
            { nameof(Update.ProductID), ProductID },
            { nameof(Update.ProductVersionID), ProductVersionID },
            { nameof(Update.ProductVersionEnterpriseClientDbmsID), ProductVersionEnterpriseClientDbmsID }
    };

    ModalResponse response = await modalService.Show<Update>("Edit Enterprise Client DBMS", parameters);
    return response.Result;
  }
}
