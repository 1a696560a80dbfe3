/*
 * Code-behind for a Blazor list component showing the DBMS entries of one product version, with
 * add, edit and delete actions. Load fetches the entries through a service from the injected
 * factory and maps each to a summary view model that holds the modal service, so rows can open
 * their own edit dialog. Create, Edit and a confirmed Delete each end by calling Load again, so
 * Items is rebuilt from the service rather than changed in place.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseDatabaseServerDbms;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseDatabaseServerDbms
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

        /// <summary>
        /// Starts empty so the markup can enumerate it before the first load finishes.
        /// </summary>
        public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();
        public bool IsLoading { get; private set; }

        protected override Task OnInitializedAsync() =>
            Load();

        async Task Load()
        {
            // Re-rendering here lets the loading state appear before the await; without it the UI
            // would not change until the call returns.
            IsLoading = true;
            StateHasChanged();

            try
            {
                // Items is replaced only if the call and mapping succeed; on an exception the old
                // list stays and the exception reaches the caller.
                Items = (await ServiceFactory
                    .CreateProductVersionEnterpriseDatabaseServerDbmsesService()
                    .List(ProductID, ProductVersionID))
                    .Select(x => x.ToSummaryViewModel(ProductID, ModalService))
                    .ToList();
            }
            finally
            {
                // Runs in finally so a failed fetch never leaves the page stuck in the loading
                // state.
                IsLoading = false;
                StateHasChanged();
            }
        }

        public async Task Create()
        {
            // Keys use nameof so they match the Create component's parameter property names.
            var parameters = new Dictionary<string, object>()
            {
                { nameof(ProductID), ProductID },
                { nameof(ProductVersionID), ProductVersionID }
            };
            var modalResult = await ModalService.Show<Create>("Add Enterprise Database Server DBMS", parameters);

            // Cancelling or closing the dialog returns another result and skips the reload.
            if (modalResult.Result == ModalResult.Ok)
            {
                await Load();
            }
        }

        public async Task Edit(SummaryViewModel vm)
        {
            // The summary view model opens the edit dialog itself and returns its result.
            var result = await vm.Edit();
            if (result == ModalResult.Ok)
            {
                await Load();
            }
        }

        public async Task Delete(SummaryViewModel vm)
        {
            var parameters = new Dictionary<string, object>()
            {
                { nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{vm.Dbms.Name}'? This action cannot be undone." },
                { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Danger }
            };
            var modalResult = await ModalService.Show<ConfirmModalContent>($"Delete '{vm.Dbms.Name}'?", parameters);

            // Only an explicit Yes from the confirmation deletes; any other result does nothing.
            if (modalResult.Result == ModalResult.Yes)
            {
                try
                {
                    await ServiceFactory
                        .CreateProductVersionEnterpriseDatabaseServerDbmsesService()
                        .Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionEnterpriseDatabaseServerDbmsID);
                    // The reload sits inside the try, so a reload failure after a successful
                    // delete also produces the error toast.
                    await Load();
                    ToastService.Show(new ToastOptions()
                    {
                        Title = "Delete Successful!",
                        Message = $"'{vm.Dbms.Name}' was successfully deleted.",
                        ToastLevel = ToastLevel.Success
                    });
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    ToastService.Show(new ToastOptions()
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
