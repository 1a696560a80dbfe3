/*
 * Lists the dependencies of one product version and handles add, edit and delete through modal
 * dialogs. Load fetches the list from a service made by the factory and maps each result to a
 * summary view model that carries the modal service for its own editing. After an add or edit, the
 * list reloads only when the modal returns Yes, so a cancelled dialog leaves Items unchanged.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionDependency;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionDependency;

public partial class Index : ComponentBase {

    [Inject] public IModalService ModalService { get; set; }
    [Inject] public IToastService ToastService { get; set; }
    [Inject] public Services.IServiceFactory ServiceFactory { get; set; }

    [Parameter] public int ProductID { get; set; }
    [Parameter] public int ProductVersionID { get; set; }

    protected override Task OnInitializedAsync() => Load();

    private async Task Load() {
        IsLoading = true;
        // Rendering before the await lets the page show the loading state while the request runs.
        StateHasChanged();
        try {
            var results = await ServiceFactory.CreateProductVersionDependenciesService().List(ProductID, ProductVersionID);
            Items = results.Select(x => x.ToSummaryViewModel(ProductID, ModalService)).ToList();
        } finally {
            IsLoading = false;
            StateHasChanged();
        }
    }

    public async Task Create() {
        // These keys must match the Create component's parameter names, or Blazor cannot bind
        // them.
        var parameters = new Dictionary<string, object> {
            { "ProductID", ProductID },
            { "ProductVersionID", ProductVersionID }
        };
        var result = await ModalService.Show<Create>("Add Prerequisite", parameters);
        if (result.Result == ModalResult.Yes) {
            await Load();
        }
    }

    public async Task Edit(SummaryViewModel vm) {
        var result = await vm.Edit();
        if (result == ModalResult.Yes) {
            await Load();
        }
    }

    public async Task Delete(SummaryViewModel vm) {
        var parameters = new Dictionary<string, object> {
            { nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{vm.Dependency.Description}'? This action cannot be undone."},
            { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Danger}
        };
        var result = await ModalService.Show<ConfirmModalContent>($"Delete '{vm.Dependency.Description}'?", parameters);
        // The confirmation dialog reports approval as Ok, not the Yes used by the add and edit
        // dialogs.
        if (result.Result == ModalResult.Ok) {
            try {
                // This call uses the IDs stored on the summary view model. If it or the reload
                // throws, the success toast is skipped, the message is written to the console and
                // an error toast is shown.
                await ServiceFactory.CreateProductVersionDependenciesService().Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionDependencyID);
                await Load();
                ToastService.Show(new ToastOptions { Title = "Delete Successful!", Message = $"'{vm.Dependency.Description}' was successfully deleted.", ToastLevel = ToastLevel.Success });
            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
                ToastService.Show(new ToastOptions { Title = "Error", Message = "An error occurred during the delete.", ToastLevel = ToastLevel.Error });
            }
        }
    }

    public bool IsLoading { get; private set; }

    public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();
}
