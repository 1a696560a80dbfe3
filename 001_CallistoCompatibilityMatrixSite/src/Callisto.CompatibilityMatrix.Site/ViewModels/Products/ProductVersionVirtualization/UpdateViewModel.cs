/*
 * Backs the modal edit form for a product version virtualization. Load fetches the record, passes
 * this instance and productID to ToUpdateViewModel, and then builds the virtualization dropdown
 * with the current VirtualizationID preselected. Save turns the instance into an update DTO, sends
 * it with the ID properties, and closes with OK and the returned model. If anything throws, it
 * shows the message and closes as Cancel. Load must complete first, because both the dropdown and
 * Save depend on values it sets.
 */
#nullable enable

using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.Virtualization;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionVirtualization;

internal class UpdateViewModel
{
    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;

    /// <summary>
    /// Empty until Load runs, so the view can enumerate it before then.
    /// </summary>
    public IEnumerable<AspNetCore.Components.ViewModels.SelectOptionViewModel> SelectableVirtualizations { get; private set; } = new List<AspNetCore.Components.ViewModels.SelectOptionViewModel>();

    public UpdateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int productID, int productVersionID, int productVersionVirtualizationID)
    {
        try
        {
            IsLoading = true;

            var virtualizationsService = serviceFactory.CreateProductVersionVirtualizationsService();

            var model = await virtualizationsService.Get(productID, productVersionID, productVersionVirtualizationID);

            model.ToUpdateViewModel(productID, this);

            // This must follow ToUpdateViewModel, because VirtualizationID is read here to mark
            // the selected option, and before that call it still holds whatever the caller set or
            // the default 0.
            SelectableVirtualizations = await GetSelectableVirtualizations(VirtualizationID);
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

            var dto = this.ToUpdateDto();

            var service = serviceFactory.CreateProductVersionVirtualizationsService();

            var model = await service.Update(
                productID: ProductID,
                productVersionID: ProductVersionID,
                productVersionVirtualizationID: ProductVersionVirtualizationID,
                model: dto);

            toastService.Show(new ToastOptions
            {
                Title = "Success",
                Message = "Virtualization was updated successfully!",
                ToastLevel = ToastLevel.Success
            });

            // The model returned by Update, not the form values, becomes the OK payload.
            modalService.Close(new ModalResponse(ModalResult.OK, model));
        }
        catch (Exception ex)
        {
            toastService.Show(new ToastOptions
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });

            // On failure the modal closes as Cancel, and the edits are discarded.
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

    private async Task<IEnumerable<AspNetCore.Components.ViewModels.SelectOptionViewModel>> GetSelectableVirtualizations(int selectedVirtualizationID)
    {
        var service = serviceFactory.CreateVirtualizationsService();

        var listResponse = await service.List();

        // This Select is deferred over the Items already fetched. IsSelected compares against the
        // captured parameter, so changing VirtualizationID later does not move the selection. For
        // example, with selectedVirtualizationID 3 and items 1, 3 and 5, only the option whose
        // Value is "3" is selected. Text shows each item's Product.
        var query = listResponse.Items.Select(x =>
            new AspNetCore.Components.ViewModels.SelectOptionViewModel
            {
                Value = x.ID.ToString(),
                Text = x.Product,
                IsSelected = x.ID == selectedVirtualizationID
            });

        return query;
    }

    [Required]
    public int ProductID { get; set; }

    [Required]
    public int ProductVersionID { get; set; }

    [Required]
    public int ProductVersionVirtualizationID { get; set; }

    /// <summary>
    /// Bound to the dropdown. Because an int cannot be null, [Required] accepts any value,
    /// including 0.
    /// </summary>
    [Required]
    public int VirtualizationID { get; set; }
    public string? Notes { get; set; }
    public bool IsLoading { get; private set; }
}
