/*
 * Backs a modal form that edits an existing operating system entry of a product version. Load sets
 * IsLoading, fetches the record and passes it, with productID and this instance, to the
 * ToUpdateViewModel extension. It then lists all operating systems with the current
 * OperatingSystemID marked as selected. Save builds an UpdateModel from the instance, sends it
 * with the three IDs and closes the modal with Ok and the returned DetailsModel, or shows the
 * exception message and closes with Cancel.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionEnterpriseClientOperatingSystem;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseClientOperatingSystem;

internal class UpdateViewModel
{
  private readonly IModalService modalService;
  private readonly IToastService toastService;
  private readonly IServiceFactory serviceFactory;

  /// <summary>
  /// Null dependencies are rejected here, so later calls can use the fields without checks.
  /// </summary>
  public UpdateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
  {
    this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
    this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
    this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
  }

  [Required]
  public int ProductID { get; set; }

  [Required]
  public int ProductVersionID { get; set; }

  [Required]
  public int ProductVersionEnterpriseClientOperatingSystemID { get; set; }

  [Required]
  public int OperatingSystemID { get; set; }

  public IEnumerable<SelectOptionViewModel> SelectableOperatingSystems { get; private set; } = new List<SelectOptionViewModel>();

  public string? Notes { get; set; }

  public bool IsLoading { get; private set; }

  public async Task Load(int productID, int productVersionID, int productVersionOperatingSystemID)
  {
    try
    {
      IsLoading = true;

      (await serviceFactory
        .CreateProductVersionEnterpriseClientOperatingSystemsService()
        .Get(productID, productVersionID, productVersionOperatingSystemID)
      ).ToUpdateViewModel(productID, this);

      // The selected ID is passed by value, so the marks reflect OperatingSystemID as it stood
      // when this line ran.
      SelectableOperatingSystems = await GetSelectableOperatingSystems(OperatingSystemID);
    }
    finally
    {
      IsLoading = false;
    }
  }

  public async Task Save()
  {
    try
    {
      IsLoading = true;

      // The mapping runs inside the try, so an exception from ToUpdateDto is also shown as a toast
      // and ends in a Cancel close.
      UpdateModel updateModel = this.ToUpdateDto();
      DetailsModel detailsModel = await serviceFactory.CreateProductVersionEnterpriseClientOperatingSystemsService().Update(ProductID, ProductVersionID, ProductVersionEnterpriseClientOperatingSystemID, updateModel);

      toastService.Show(new ToastOptions { Title = "Success", Message = "Operating system was updated successfully!", ToastLevel = ToastLevel.Success });
      modalService.Close(new ModalResponse(ModalResult.Ok, detailsModel));
    }
    catch (Exception ex)
    {
      toastService.Show(new ToastOptions { Title = "Error", Message = ex.Message, ToastLevel = ToastLevel.Error });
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

  private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableOperatingSystems(int selectedOperatingSystemID)
  {
    // Value holds the ID as text, and IsSelected compares the numeric IDs. An item with ID 4 and a
    // selected ID of 4 gives Value "4" and IsSelected true.
    return (await serviceFactory.CreateOperatingSystemsService().List())
      .Items
      .Select(x => new SelectOptionViewModel() { Value = x.ID.ToString(), Text = x.Name, IsSelected = x.ID == selectedOperatingSystemID });
  }
}
