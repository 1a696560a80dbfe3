/*
 * Shows the mobile browsers linked to one product version and lets the user add, edit or delete
 * them through modals. Load fetches the list through a service from ServiceFactory and maps each
 * item to a SummaryViewModel. Create, Edit and Delete each open a modal, then call Load again only
 * when the user confirms. IsLoading is raised for the duration of every fetch.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBrowser;
using Microsoft.AspNetCore.Components;
using static Callisto.CompatibilityMatrix.Site.ViewModels.MappingExtensions;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileBrowser
{
    public partial class Index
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

        protected override Task OnInitializedAsync()
        {
            return Load();
        }

        private async Task Load()
        {
            // The loading flag is rendered before the await so the view can show a loading state
            // while the fetch runs.
            IsLoading = true;
            StateHasChanged();

            try
            {
                // Each summary is given ProductID and ModalService, and Edit below relies on
                // vm.Edit() to return the modal result.
                Items = (await ServiceFactory.CreateProductVersionMobileBrowsersService().List(ProductID, ProductVersionID))
                    .Select(x => x.ToSummaryViewModel(ProductID, ModalService))
                    .ToList();
            }
            finally
            {
                // This runs in finally so the loading state clears even if the fetch throws, but
                // the exception still reaches the caller.
                IsLoading = false;
                StateHasChanged();
            };
        }

        public async Task Create()
        {
            // MobileBrowserID is not passed, so Upsert receives null for it.
            var result = await ModalService.Show<Upsert>("Add Mobile Browser", new Dictionary<string, object>
            {
                { nameof(Upsert.ProductID), ProductID },
                { nameof(Upsert.ProductVersionID), ProductVersionID }
            });

            // Only an OK result reloads, so a cancelled modal leaves the list unchanged.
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
            var result = await ModalService.Show<ConfirmModalContent>($"Delete '{vm.MobileBrowser.Name}'?", new Dictionary<string, object>
            {
                { nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{vm.MobileBrowser.Name}'? This action cannot be undone." },
                { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Warning }
            });

            // The delete uses the IDs stored on the summary rather than this component's
            // parameters.
            if (result.Result == ModalResult.Yes)
            {
                try
                {
                    await ServiceFactory.CreateProductVersionMobileBrowsersService().Delete(vm.ProductID, vm.ProductVersionID, vm.MobileBrowserID);
                    // Load runs before the success toast, so a failed reload after a successful
                    // delete shows the error toast instead.
                    await Load();

                    ToastService.Show(new ToastOptions
                    {
                        Title = "Delete Successful!",
                        Message = $"'{vm.MobileBrowser.Name}' was successfully deleted.",
                        ToastLevel = ToastLevel.Success
                    });
                }
                catch (Exception ex)
                {
                    // The exception is only written to the console, and the user sees just a
                    // generic message.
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
}
