/*
 * Handles the modal for creating or editing a mobile network entry on a product version. Load
 * captures the product and version IDs. When a network ID is passed, it loads and maps the
 * existing entry, then requests the mobile networks list to build options, flagging the one
 * matching MobileNetworkID. Save maps this instance to an upsert DTO and sends it under the three
 * IDs; success and failure each end with a toast and a modal close.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileNetwork;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileNetwork;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileNetwork;

internal class UpsertViewModel
{
    readonly IModalService modalService;
    readonly IToastService toastService;
    readonly IServiceFactory serviceFactory;

    public UpsertViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        // Set to an empty list so rendering before Load completes has options to enumerate.
        SelectableMobileNetworks = new List<SelectOptionViewModel>();
    }

    public async Task Load(int productID, int productVersionID, Guid? mobileNetworkID)
    {
        // No catch in Load: a failing Get or List propagates to the caller, while finally resets
        // IsLoading.
        try
        {
            IsLoading = true;

            ProductID = productID;
            ProductVersionID = productVersionID;

            if (mobileNetworkID != null)
            {
                var service = this.serviceFactory.CreateProductVersionMobileNetworksService();
                var response = await service.Get(productID, productVersionID, mobileNetworkID.Value);
                response.ToUpsertViewModel(productID, this);
            }

            // Must follow the fetch, because the selection is computed from MobileNetworkID as the
            // mapping leaves it.
            SelectableMobileNetworks = await GetSelectableMobileNetworks(this.MobileNetworkID);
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

            var model = this.ToUpsertDto();
            var service = this.serviceFactory.CreateProductVersionMobileNetworksService();
            var response = await service.Upsert(this.ProductID, this.ProductVersionID, this.MobileNetworkID, model);

            this.toastService.Show(new()
            {
                Title = "Success",
                Message = "Mobile network was saved successfully!",
                ToastLevel = ToastLevel.Success
            });

            // The service's response travels back with ModalResult.OK as the modal payload.
            this.modalService.Close(new ModalResponse(ModalResult.OK, response));
        }
        catch (Exception ex)
        {
            this.toastService.Show(new()
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });

            // Closes with ModalResponse.Cancel, so a failed save ends with the same response as
            // calling Close directly.
            Close();
        }
        finally
        {
            IsLoading = false;
        }
    }

    public void Close()
    {
        this.modalService.Close(ModalResponse.Cancel);
    }

    async Task<IEnumerable<SelectOptionViewModel>> GetSelectableMobileNetworks(Guid selectedMobileNetworkID)
    {
        var service = this.serviceFactory.CreateMobileNetworksService();
        var response = await service.List();
        // Deferred projection: each enumeration creates new option objects from response.Items,
        // with no further List call.
        var selectableMobileNetworks = response.Items.Select(x => new SelectOptionViewModel()
        {
            Value = x.ID.ToString(),
            Text = x.Name,
            IsSelected = x.ID == selectedMobileNetworkID
        });

        return selectableMobileNetworks;
    }

    [Required]
    public int ProductID
    {
        get;
        set;
    }

    [Required]
    public int ProductVersionID
    {
        get;
        set;
    }

    [Required]
    public Guid MobileNetworkID
    {
        get;
        set;
    }

    public string? Notes
    {
        get;
        set;
    }

    public bool IsLoading
    {
        get;
        private set;
    }

    public IEnumerable<SelectOptionViewModel> SelectableMobileNetworks
    {
        get;
        private set;
    }
}
