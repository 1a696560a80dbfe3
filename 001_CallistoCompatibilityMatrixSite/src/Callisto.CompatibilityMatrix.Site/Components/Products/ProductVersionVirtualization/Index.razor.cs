/*
 * Lists the virtualizations of one product version and handles adding, editing and deleting them.
 * Load fetches the list, maps each entry to a SummaryViewModel and replaces Items, raising
 * IsLoading around the call. Create and Edit reload only when their modal returns OK, and Delete
 * confirms first, deletes, reloads and reports through a toast.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionVirtualization;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionVirtualization;

public partial class Index : ComponentBase
{
    /// <summary>
    /// default! only silences nullable warnings; dependency injection fills these properties before
    /// the lifecycle methods run.
    /// </summary>
    [Inject] public IModalService ModalService { get; set; } = default!;
    [Inject] public IToastService ToastService { get; set; } = default!;
    [Inject] public IServiceFactory ServiceFactory { get; set; } = default!;

    [Parameter] public int ProductID { get; set; }
    [Parameter] public int ProductVersionID { get; set; }

    public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

    public bool IsLoading { get; private set; }

    protected override Task OnInitializedAsync() => Load();

    private async Task Load()
    {
        // Raised and rendered before the await so the UI can show loading.
        IsLoading = true;
        StateHasChanged();

        try
        {
            Items = (await ServiceFactory.CreateProductVersionVirtualizationsService().List(ProductID, ProductVersionID))
                .Select(x => x.ToSummaryViewModel(ProductID, ModalService))
                .ToList();
        }
        finally
        {
            // Cleared in finally so a failed fetch cannot leave it set; the exception still
            // propagates.
            IsLoading = false;
            StateHasChanged();
        }
    }

    public async Task Create()
    {
        // nameof(ProductID) yields "ProductID", which must match the Create modal's parameter of
        // that name.
        var result = await ModalService.Show<Create>("Add Virtualization", new Dictionary<string, object>
        {
            { nameof(ProductID), ProductID },
            { nameof(ProductVersionID), ProductVersionID }
        });

        if (result.Result == ModalResult.OK)
        {
            await Load();
        }
    }

    public async Task Edit(SummaryViewModel vm)
    {
        if (await vm.Edit() == ModalResult.OK)
        {
            await Load();
        }
    }

    public async Task Delete(SummaryViewModel vm)
    {
        // Null-conditional: if the summary has no Virtualization, name is null and the
        // interpolations render it as empty, giving "Delete ''?".
        var name = vm.Virtualization?.Product;
        var result = await ModalService.Show<ConfirmModalContent>($"Delete '{name}'?", new Dictionary<string, object>
        {
            { nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{name}'? This action cannot be undone." },
            { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Danger }
        });

        if (result.Result == ModalResult.Yes)
        {
            try
            {
                await ServiceFactory.CreateProductVersionVirtualizationsService().Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionVirtualizationID);
                await Load();
                ToastService.Show(new ToastOptions { Title = "Delete Successful!", Message = $"'{name}' was successfully deleted.", ToastLevel = ToastLevel.Success });
            }
            catch (Exception ex)
            {
                // Failures from the delete or the reload both land here; only a generic toast is
                // shown.
                Console.WriteLine(ex.Message);
                ToastService.Show(new ToastOptions { Title = "Error", Message = "An error occurred during the delete.", ToastLevel = ToastLevel.Error });
            }
        }
    }
}
