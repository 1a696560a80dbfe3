/*
 * Lists the mobile whitelist devices of one product version and lets the user add, edit or delete
 * them through modals. Load gets the list from a service built by ServiceFactory and maps each
 * entry to a SummaryViewModel that carries ProductID and ModalService. It sets IsLoading around
 * the call. Create, Edit and Delete reload the list only when their modal returns the matching
 * result, and Delete also reports its outcome with a toast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileWhitelistDevice;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileWhitelistDevice;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileWhitelistDevice;

public partial class Index : ComponentBase
{
    /// <summary>
    /// Starts empty so the view can render before the first load finishes, and Load then replaces
    /// the whole collection rather than changing it.
    /// </summary>
    public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

    public bool IsLoading { get; private set; }

    [Inject]
    public IModalService ModalService { get; set; } = null!;

    [Inject]
    public IToastService ToastService { get; set; } = null!;

    [Inject]
    public IServiceFactory ServiceFactory { get; set; } = null!;

    /// <summary>
    /// Gets or sets the product ID.
    /// </summary>
    [Parameter]
    public int ProductID { get; set; }

    /// <summary>
    /// Gets or sets the product version ID.
    /// </summary>
    [Parameter]
    public int ProductVersionID { get; set; }

    /// <inheritdoc />
    protected override Task OnInitializedAsync()
    {
        // Initialization waits for the whole load, including both re-renders it asks for.
        return Load();
    }

    private async Task Load()
    {
        IsLoading = true;
        // Re-renders right away so the loading state is visible while the service call is awaited.
        StateHasChanged();

        try
        {
            var service = ServiceFactory.CreateProductVersionMobileWhitelistDevicesService();
            var summaryVMs = (await service.List(ProductID, ProductVersionID)).Select(x => x.ToSummaryViewModel(ProductID, ModalService));

            // ToList runs the deferred Select once, so later enumerations don't map the results
            // again.
            Items = summaryVMs.ToList();
        }
        finally
        {
            // Runs even when List throws, so IsLoading is cleared while the exception still goes
            // up to the caller.
            IsLoading = false;
            StateHasChanged();
        }
    }

    public async Task Create()
    {
        var result = await ModalService.Show<Upsert>(
            "Add Mobile Whitelist Device",
            new Dictionary<string, object?>
            {
                { nameof(Upsert.ProductID), ProductID },
                { nameof(Upsert.ProductVersionID), ProductVersionID }
            });

        // Any other modal result, such as a cancel, leaves the current list as it is.
        if (result.Result == ModalResult.OK)
        {
            await Load();
        }
    }

    public async Task Edit(SummaryViewModel vm)
    {
        // The view model opens its own edit modal through the ModalService it was given in Load.
        var result = await vm.Edit();

        if (result == ModalResult.OK)
        {
            await Load();
        }
    }

    public async Task Delete(SummaryViewModel vm)
    {
        var result = await ModalService.Show<ConfirmModalContent>(
            $"Delete '{vm.MobileWhitelistDevice.Name}'?",
            new Dictionary<string, object?>
            {
                { nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{vm.MobileWhitelistDevice.Name}'? This action cannot be undone." },
                { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Danger }
            });

        if (result.Result == ModalResult.Delete)
        {
            try
            {
                var service = ServiceFactory.CreateProductVersionMobileWhitelistDevicesService();
                await service.Delete(vm.ProductID, vm.ProductVersionID, vm.MobileWhitelistDeviceID);
                // A failure in either the delete or this reload is caught below, so the error
                // toast covers both.
                await Load();
                ToastService.Show(new ToastOptions
                {
                    Title = "Delete Successful!",
                    Message = $"'{vm.MobileWhitelistDevice.Name}' was successfully deleted.",
                    ToastLevel = ToastLevel.Success
                });
            }
            catch (Exception e)
            {
                // Only the exception message goes to the console, and the user sees generic text.
                Console.WriteLine(e.Message);
                ToastService.Show(new ToastOptions
                {
                    Title = "Error",
                    Message = $"An error occurred during the delete.",
                    ToastLevel = ToastLevel.Error
                });
            }
        }
    }
}
