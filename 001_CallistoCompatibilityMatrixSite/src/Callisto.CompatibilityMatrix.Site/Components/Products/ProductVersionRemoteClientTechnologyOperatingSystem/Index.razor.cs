/*
 * Lists the operating system entries of one product version and runs their add, edit and delete
 * flows through modals. Load fetches the list from a service made by ServiceFactory, maps each
 * item to a summary view model, and sets IsLoading around the fetch. Create and Edit reload the
 * list only when their modal returns Ok, and Delete reloads it after a successful delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyOperatingSystem;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRemoteClientTechnologyOperatingSystem;
public partial class Index
{
    [Inject]
    public IModalService ModalService { get; set; } = default!;

    [Inject]
    public IToastService ToastService { get; set; } = default!;

    [Inject]
    public IServiceFactory ServiceFactory { get; set; } = null!;

    [Parameter]
    public int ProductID { get; set; }

    [Parameter]
    public int ProductVersionID { get; set; }

    /// <summary>
    /// Starts as an empty list so markup can iterate before the first load finishes; Load replaces
    /// the whole collection instead of changing it.
    /// </summary>
    public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

    protected override Task OnInitializedAsync()
    {
        return Load();
    }

    private async Task Load()
    {
        // StateHasChanged is called explicitly so the loading state renders before the service
        // call is awaited.
        IsLoading = true;
        StateHasChanged();

        try
        {
            // If the service call throws, Items keeps its previous contents, and the exception
            // propagates after the finally block clears IsLoading.
            Items = (await ServiceFactory.CreateProductVersionRemoteClientTechnologyOperatingSystemsService().List(ProductID, ProductVersionID))
                .Select(x => x.ToSummaryViewModel(ProductID, ModalService))
                .ToList();
        }
        finally
        {
            // Runs on success and failure alike, so IsLoading is cleared either way.
            IsLoading = false;
            StateHasChanged();
        }
    }

    public async Task Create()
    {
        // Both IDs are keyed by parameter name so they bind to the matching parameter properties
        // of Create.
        var result = await ModalService.Show<Create>("Add Remote Client Technology Operating System", new Dictionary<string, object>
        {
            { nameof(ProductID), ProductID },
            { nameof(ProductVersionID), ProductVersionID }
        });

        // Any result other than Ok leaves the list as it is.
        if (result.Result == ModalResult.Ok)
        {
            await Load();
        }
    }

    public async Task Edit(SummaryViewModel vm)
    {
        // The summary view model opens its own edit modal with the ModalService it was given when
        // mapped in Load.
        if (await vm.Edit() == ModalResult.Ok)
        {
            await Load();
        }
    }

    public async Task Delete(SummaryViewModel vm)
    {
        var result = await ModalService.Show<ConfirmModalContent>($"Delete '{vm.OperatingSystem.Name}'?", new Dictionary<string, object>
        {
            { nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{vm.OperatingSystem.Name}'? This action cannot be undone." },
            { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Danger }
        });

        // Only an explicit Yes deletes; any other result does nothing.
        if (result.Result == ModalResult.Yes)
        {
            try
            {
                // The IDs come from the summary view model, not from this component's parameters.
                await ServiceFactory.CreateProductVersionRemoteClientTechnologyOperatingSystemsService().Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionRemoteClientTechnologyOperatingSystemID);
                await Load();
                // The success toast appears only after both the delete and the reload have
                // completed.
                ToastService.Show(new()
                {
                    Title = "Delete Successful!",
                    Message = $"'{vm.OperatingSystem.Name}' was successfully deleted.",
                    ToastLevel = ToastLevel.Success
                });
            }
            catch (Exception ex)
            {
                // The exception message goes to the console; the user sees only a generic error
                // toast.
                Console.WriteLine(ex.Message);
                ToastService.Show(new()
                {
                    Title = "Error",
                    Message = "An error occurred during the delete.",
                    ToastLevel = ToastLevel.Error
                });
            }
        }
    }

    public bool IsLoading { get; private set; }
}
