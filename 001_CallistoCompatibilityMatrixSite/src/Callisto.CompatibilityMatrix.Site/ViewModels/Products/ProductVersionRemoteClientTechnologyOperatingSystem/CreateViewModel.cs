/*
 * Backs the modal create form for a ProductVersionRemoteClientTechnologyOperatingSystem record.
 * Load stores the product and version IDs and fills the operating system dropdown from the
 * operating systems service. The form binds OperatingSystemID and Notes. Save turns the instance
 * into a create DTO, posts it under the stored IDs and closes the modal with OK and the created
 * response. Load must run before Save, because Save reads the IDs that Load sets.
 */
#nullable enable

using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyOperatingSystem;
using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyOperatingSystem;

internal class CreateViewModel
{
    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;

    /// <summary>
    /// Starts as an empty list, so a view can enumerate it before Load finishes; Load then replaces
    /// it.
    /// </summary>
    public IEnumerable<AspNetCore.Components.ViewModels.SelectOptionViewModel> SelectableOperatingSystems { get; private set; } = new List<AspNetCore.Components.ViewModels.SelectOptionViewModel>();

    public CreateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int productID, int productVersionID)
    {
        ProductID = productID;
        ProductVersionID = productVersionID;

        // The IDs are assigned before this await, so they stay set even if the list call throws.
        SelectableOperatingSystems = await GetSelectableOperatingSystems();
    }

    public async Task Save()
    {
        try
        {
            IsLoading = true;

            var dto = this.ToCreateDto();

            var service = serviceFactory.CreateProductVersionRemoteClientTechnologyOperatingSystemsService();

            var response = await service.Create(
                productID: ProductID,
                productVersionID: ProductVersionID,
                model: dto);

            toastService.Show(new ToastOptions
            {
                Title = "Success",
                Message = "Item was created successfully!",
                ToastLevel = ToastLevel.Success
            });

            // On success, the created response is returned to the code that opened the modal as
            // the OK payload.
            modalService.Close(new ModalResponse(ModalResult.OK, response));
        }
        catch (Exception ex)
        {
            toastService.Show(new ToastOptions
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });

            // Any failure from ToCreateDto or Create shows its message and then closes the modal
            // as Cancel, so the form does not stay open for another attempt.
            Close();
        }
        finally
        {
            // Runs in both paths after the modal has already been closed.
            IsLoading = false;
        }
    }

    public void Close()
    {
        modalService.Close(ModalResponse.Cancel);
    }

    private async Task<IEnumerable<AspNetCore.Components.ViewModels.SelectOptionViewModel>> GetSelectableOperatingSystems()
    {
        var service = serviceFactory.CreateOperatingSystemsService();

        var listResponse = await service.List();

        // Select is deferred, so the projection runs again on each enumeration over the Items
        // already fetched; no option is marked as selected.
        var query = listResponse.Items.Select(x =>
            new AspNetCore.Components.ViewModels.SelectOptionViewModel
            {
                Value = x.ID.ToString(),
                Text = x.Name
            });

        return query;
    }

    [Required]
    public int ProductID { get; private set; }

    [Required]
    public int ProductVersionID { get; private set; }

    /// <summary>
    /// Bound to the dropdown. Because an int cannot be null, [Required] accepts any value,
    /// including the default 0.
    /// </summary>
    [Required]
    public int OperatingSystemID { get; set; }
    public string? Notes { get; set; }
    public bool IsLoading { get; private set; }
}
