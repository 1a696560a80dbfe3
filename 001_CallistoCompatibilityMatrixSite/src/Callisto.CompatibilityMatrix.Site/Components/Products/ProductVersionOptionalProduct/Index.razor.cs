/*
 * Lists the optional products attached to one product version and handles adding, editing and
 * deleting them. Load pulls the list from the optional-products service, maps each entry to a
 * SummaryViewModel and swaps in a new Items list, bracketing the call with IsLoading and
 * re-renders. Create and Edit reload only on an Ok modal result. Delete asks for confirmation
 * first, reloads after a successful delete and reports the outcome through a toast.
 */
using System.Collections.Generic;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionOptionalProduct;
using Microsoft.AspNetCore.Components;
using System;
using System.Linq;
using System.Threading.Tasks;
using Callisto.CompatibilityMatrix.Site.ViewModels;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionOptionalProduct
{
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

        public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

        public bool IsLoading { get; private set; }

        protected override Task OnInitializedAsync()
        {
            return Load();
        }

        private async Task Load()
        {
            // Flagged and re-rendered before the await so the UI can show loading while the
            // request is pending.
            IsLoading = true;

            StateHasChanged();

            try
            {
                Items = (await ServiceFactory.CreateProductVersionOptionalProductsService().List(ProductID, ProductVersionID))
                    .Select(x => x.ToSummaryViewModel(ProductID, ModalService))
                    .ToList();
            }
            finally
            {
                // Cleared in finally so a failed fetch still ends the loading state; the exception
                // still propagates to the caller.
                IsLoading = false;

                StateHasChanged();
            }
        }
        public async Task Create()
        {
            // Keys must match the Create component's parameter names so both IDs reach it.
            var dialog = await ModalService.Show<Components.Products.ProductVersionOptionalProduct.Create>("Add Optional Product",
                new Dictionary<string, object> { { "ProductID", ProductID }, { "ProductVersionID", ProductVersionID } });

            var result = dialog.Result;

            if (result == ModalResult.Ok)
            {
                await Load();
            }
        }
        public async Task Edit(SummaryViewModel vm)
        {
            // The summary shows its own edit modal; only an Ok result triggers a reload.
            var result = await vm.Edit();

            if (result == ModalResult.Ok )
            {
                await Load();
            }
        }

        public async Task Delete(SummaryViewModel vm)
        {
            // The prompt reads vm.OptionalProduct.Name, so a summary with a null OptionalProduct
            // would throw here before any prompt appears; the Destructive level is passed to the
            // confirm modal.
            var dialog = await ModalService.Show<ConfirmModalContent>($"Delete '{vm.OptionalProduct.Name}'?",
                                new Dictionary<string, object>
                                {
                                    { "Message", $"Are you sure you wish to delete '{vm.OptionalProduct.Name}'? This action cannot be undone."},
                                    { "ModalLevel", ConfirmModalLevel.Destructive }
                                });

            var result = dialog.Result;

            if (result == ModalResult.Yes)
            {
                try
                {
                    // Uses the IDs stored on the summary; the list is reloaded before the success
                    // toast appears.
                    await ServiceFactory.CreateProductVersionOptionalProductsService().Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionOptionalProductID);
                    await Load();

                    ToastService.Show(new ToastOptions
                    { 
                        Title = $"Delete Successful!",
                        Message = $"'{vm.OptionalProduct.Name}' was successfully deleted.",
                        ToastLevel = ToastLevel.Success
                    });
                }
                catch (Exception e)
                {
                    // Reached by a failure in either the delete or the reload; the exception text
                    // is written only to the console, and the user gets a generic error toast.
                    Console.WriteLine(e.Message);
                    ToastService.Show(new ToastOptions
                    {
                        Title = $"Error",
                        Message = $"An error occurred during the delete.",
                        ToastLevel = ToastLevel.Error
                    });
                }
            }
        }
    }
}
