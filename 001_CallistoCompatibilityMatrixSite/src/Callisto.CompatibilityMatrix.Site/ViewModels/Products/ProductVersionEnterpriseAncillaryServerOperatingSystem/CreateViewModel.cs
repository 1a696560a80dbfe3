/*
 * Backs a modal form that records an operating system against a product version. Load stores the
 * product and version IDs and fetches every operating system as select options. Save turns the
 * instance into a CreateModel, posts it through the service factory and closes the modal with Ok
 * and the returned SummaryModel. On any exception it shows the message as a toast and closes with
 * Cancel. Load must run before Save, because it is the only place the two route IDs are set.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseAncillaryServerOperatingSystem;

internal class CreateViewModel
{
  private readonly IModalService modalService;
  private readonly IToastService toastService;
  private readonly IServiceFactory serviceFactory;

  /// <summary>
  /// Each dependency is checked once here, so a missing one fails at construction rather than at
  /// the first Save or Close.
  /// </summary>
  public CreateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
  {
    this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
    this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
  }

  [Required]
  public int ProductID { get; private set; }

  [Required]
  public int ProductVersionID { get; private set; }

  /// <summary>
  /// An int never holds null, so Required passes for any value, including the default 0 left when
  /// no option is chosen.
  /// </summary>
  [Required]
  public int OperatingSystemID { get; set; }

  public IEnumerable<SelectOptionViewModel> SelectableOperatingSystems { get; private set; } = new List<SelectOptionViewModel>();

  public string? Notes { get; set; }

  public bool IsLoading { get; private set; }

  public async Task Load(int productID, int productVersionID)
  {
    ProductID = productID;
    ProductVersionID = productVersionID;

    SelectableOperatingSystems = await GetSelectableOperatingSystems();
  }

  public async Task Save()
  {
    try
    {
      IsLoading = true;

      CreateModel createModel = this.ToCreateDto();
      SummaryModel summaryModel = await serviceFactory.CreateProductVersionEnterpriseAncillaryServerOperatingSystemsService().Create(ProductID, ProductVersionID, createModel);

      toastService.Show(new ToastOptions { Title = "Success", Message = "Item was created successfully!", ToastLevel = ToastLevel.Success });
      modalService.Close(new ModalResponse(ModalResult.Ok, summaryModel));
    }
    catch (Exception ex)
    {
      toastService.Show(new ToastOptions { Title = "Error", Message = ex.Message, ToastLevel = ToastLevel.Error });
      // On failure the caller receives Cancel rather than Ok, and no SummaryModel.
      Close();
    }
    finally
    {
      IsLoading = false;
    }
  }

  public void Close()
  {
    modalService.Close(ModalResponse.Cancel);
  }

  private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableOperatingSystems()
  {
    // Items is awaited once. The Select is deferred, so each enumeration builds fresh option
    // objects from those items, and an ID of 7 becomes the Value "7".
    return (await serviceFactory.CreateOperatingSystemsService().List())
      .Items
      .Select(x => new SelectOptionViewModel() { Value = x.ID.ToString(), Text = x.Name });
  }
}
