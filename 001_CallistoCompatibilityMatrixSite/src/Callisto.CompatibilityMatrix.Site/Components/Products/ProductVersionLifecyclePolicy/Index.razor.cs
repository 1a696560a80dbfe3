/*
 * Lists the lifecycle policies of one product version and lets the user add, edit or delete them
 * through modals. Load fetches the list from a service built by the factory and maps each item to
 * a summary view model that carries the ModalService, so a row can open its own edit dialog.
 * Create and Edit reload the list only when their dialog returns OK, and Delete only when its
 * confirmation returns YES, so a cancelled dialog leaves Items as it was.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionLifecyclePolicy;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionLifecyclePolicy
{
    public partial class Index : ComponentBase
    {
        [Inject]
        public IModalService ModalService { get; set; }
        [Inject]
        public IToastService ToastService { get; set; }
        [Inject]
        public IServiceFactory ServiceFactory { get; set; }

        /// <summary>
        /// Starts as an empty list so the markup can enumerate it before the first load finishes.
        /// </summary>
        public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

        public bool IsLoading { get; private set; }

        [Parameter]
        public int ProductID { get; set; }
        [Parameter]
        public int ProductVersionID { get; set; }

        protected override Task OnInitializedAsync()
        {
            return Load();
        }

        private async Task Load()
        {
            IsLoading = true;
            // StateHasChanged is called explicitly so the loading state renders before the service
            // call is awaited.
            StateHasChanged();

            try
            {
                Items = (await ServiceFactory.CreateProductVersionLifecyclePoliciesService().List(ProductID, ProductVersionID))
                .Select(x => x.ToSummaryViewModel(ProductID, ModalService)).ToList();
            }
            finally
            {
                // Reset in finally so a failed fetch does not leave the loading state on; the
                // exception still propagates to the caller.
                IsLoading = false;
                StateHasChanged();
            }
        }

        public async Task Create()
        {
            var result = await ModalService.Show<Create>("Add Lifecycle Policy", new Dictionary<string, object>()
            {
                { "ProductID", ProductID },
                { "ProductVersionID", ProductVersionID  }
            });

            if (result.Result == ModalResult.OK)
            {
                await Load();
            }
        }

        public async Task Edit(SummaryViewModel vm)
        {
            // The row's view model runs the edit dialog itself; its result is checked against OK
            // just as in Create.
            if (await vm.Edit() == ModalResult.OK)
            {
                await Load();
            }
        }

        public async Task Delete(SummaryViewModel vm)
        {
            var result = await ModalService.Show<ConfirmModalContent>($"Delete '{vm.LifecyclePolicy.Name}'?", new Dictionary<string, object>()
            {
                { nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{vm.LifecyclePolicy.Name}'? This action cannot be undone." },
                { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Delete }
            });

            if (result.Result == ModalResult.YES)
            {
                try
                {
                    await ServiceFactory.CreateProductVersionLifecyclePoliciesService().Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionLifecyclePolicyID);
                    // The list is reloaded before the success toast, so a failure in either the
                    // delete or the reload falls into the catch and shows the error toast instead.
                    await Load();
                    ToastService.Show(new ToastOptions()
                    {
                        Title = "Delete Successful!",
                        Message = $"'{vm.LifecyclePolicy.Name}' was successfully deleted.",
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
