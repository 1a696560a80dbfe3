/*
 * Lists a product version's mobile offline network notes and handles adding, editing and deleting
 * them through modals. Load fetches the notes through ServiceFactory, maps them to summary view
 * models and sets IsLoading while it runs. A successful create, edit or confirmed delete reloads
 * the list. A delete also shows a toast for success or failure.
 */
using Callisto.AspNetCore.Components;
using Callisto.AspNetCore.Components.Blazor;

using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileOfflineNetworkNote;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileOfflineNetworkNote;

public partial class Index : ComponentBase
{
    [Inject]
    public IModalService ModalService { get; set; }

    [Inject]
    public IToastService ToastService { get; set; }

    [Inject]
    public IServiceFactory ServiceFactory { get; set; }

    [Parameter]
    public int ProductID { get; set; }

    [Parameter]
    public int ProductVersionID { get; set; }

    public bool IsLoading { get; private set; }

    public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

    protected override Task OnInitializedAsync() => Load();

    private async Task Load()
    {
        // Set the flag and re-render before awaiting so the view can show a loading state while
        // the list is fetched.
        IsLoading = true;
        StateHasChanged();

        try
        {
            var model = await ServiceFactory.CreateProductVersionMobileOfflineNetworkNotesService().List(ProductID, ProductVersionID);

            // Each summary receives ModalService so its own Edit can open a modal; ProductID comes
            // from this component.
            Items = model
                .Select(x => x.ToSummaryViewModel(ProductID, ModalService))
                .ToList();
        }
        finally
        {
            // Runs in finally so a failed fetch still clears the loading state, while the
            // exception still reaches the caller.
            IsLoading = false;
            StateHasChanged();
        }
    }

    public async Task Create()
    {
        var modal = await ModalService.Show<Upsert>("Add Mobile Offline Network Note", new Dictionary<string, object>
            {
                { nameof(Upsert.ProductID), ProductID },
                { nameof(Upsert.ProductVersionID), ProductVersionID },
            });

        // Only an OK result reloads; cancelling or closing the modal leaves Items untouched.
        if (modal.Result is ModalResult.OK)
            await Load();
    }

    public async Task Edit(SummaryViewModel vm)
    {
        var modalResult = await vm.Edit();

        if (modalResult is ModalResult.OK)
            await Load();
    }

    public async Task Delete(SummaryViewModel vm)
    {
        // The same truncated text is used in the confirmation title, its message and the success
        // toast.
        var truncatedNotes = vm.Notes.TruncateWithEllipse(25);

        var modal = await ModalService.Show<ConfirmModalContent>($"Delete '{truncatedNotes}'?", new Dictionary<string, object>
            {
                { nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{truncatedNotes}'? This action cannot be undone." },
                { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Warning },
            });

        // The delete runs only when the confirm modal returns Delete; any other result does
        // nothing.
        if (modal.Result is ModalResult.Delete)
        {
            try
            {
                await ServiceFactory
                    .CreateProductVersionMobileOfflineNetworkNotesService()
                    .Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionMobileOfflineNetworkNoteID);

                // Reload comes before the success toast; if Load throws, the catch shows the error
                // toast even though the delete call already completed.
                await Load();

                ToastService.Show(new ToastOptions
                {
                    Title = "Delete Successful!",
                    Message = $"'{truncatedNotes}' was successfully deleted.",
                    ToastLevel = ToastLevel.Success
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                ToastService.Show(new ToastOptions
                {
                    Title = "Error",
                    Message = "An error occurred during the delete.",
                    ToastLevel = ToastLevel.Error
                });
            }
        }
    }
}
