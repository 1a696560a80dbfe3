/*
 * Lists the mobile operating systems attached to one product version and drives add, edit and
 * delete through modals. Load fetches the list through a service created from ServiceFactory and
 * maps each entry to a SummaryViewModel. Create, Edit and Delete each reload the list only after
 * their modal returns the expected result, so Items is refetched after every confirmed change.
 * IsLoading brackets every fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileOperatingSystem;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionMobileOperatingSystem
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
        /// Set true for the whole of each Load, including the reloads after Create, Edit and
        /// Delete, and reset in the finally block even if the fetch throws.
        /// </summary>
        public bool IsLoading { get; private set; }

        /// <summary>
        /// Starts as an empty list, so a render before the first Load completes has nothing to
        /// iterate; Load replaces it wholesale rather than mutating it.
        /// </summary>
        public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();

        protected override Task OnInitializedAsync()
        {
            return Load();
        }

        private async Task Load()
        {
            IsLoading = true;
            // Forces a render so the loading state shows before the await; the matching call in
            // finally renders again once it is cleared.
            StateHasChanged();

            try
            {
                // Assigned only if the fetch and mapping both succeed; if List throws, the earlier
                // Items stay and the exception propagates after finally runs.
                Items = (await ServiceFactory.CreateProductVersionMobileOperatingSystemsService().List(ProductID, ProductVersionID))
                            .Select(x => x.ToSummaryViewModel(ProductID, ModalService))
                            .ToList();
            }
            finally
            {
                IsLoading = false;
                StateHasChanged();
            }
        }

        public async Task Create()
        {
            // No MobileOperatingSystemID is passed, so Upsert receives null for it; the two IDs
            // are matched to Upsert's parameters by name through nameof.
            var modalResult = await ModalService.Show<Upsert>("Add Mobile Operating System", new Dictionary<string, object>()
                                                                                          {
                                                                                             { nameof(Upsert.ProductID), ProductID },
                                                                                             { nameof(Upsert.ProductVersionID), ProductVersionID }
                                                                                          });

            // Any result other than OK leaves the list as it is, with no server call.
            if (modalResult.Result == ModalResult.OK)
            {
                await Load();
            }
        }

        public async Task Edit(SummaryViewModel vm)
        {
            // vm.Edit returns the modal result value itself, which is why it is compared directly
            // rather than through .Result as in Create.
            var modalResult = await vm.Edit();

            if (modalResult == ModalResult.OK)
            {
                await Load();
            }
        }

        public async Task Delete(SummaryViewModel vm)
        {
            var modalResult = await ModalService.Show<ConfirmModalContent>($"Delete '{vm.MobileOperatingSystem.Name}'?",
                                                                               new Dictionary<string, object>()
                                                                               {
                                                                                   { nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{vm.MobileOperatingSystem.Name}'? This action cannot be undone." },
                                                                                   { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Danger }
                                                                               });

            // Only an explicit Yes proceeds; any other result leaves both the item and the list
            // untouched.
            if (modalResult.Result != ModalResult.Yes) return;

            try
            {
                // The IDs come from the summary itself rather than from the component parameters.
                await ServiceFactory.CreateProductVersionMobileOperatingSystemsService().Delete(vm.ProductID, vm.ProductVersionID, vm.MobileOperatingSystemID);
                await Load();
                // The success toast appears only after both the delete and the reload have
                // finished.
                ToastService.Show(new ToastOptions() { Title = "Delete Successful!", Message = $"'{vm.MobileOperatingSystem.Name}' was successfully deleted.", ToastLevel = ToastLevel.Success });
            }
            catch (Exception ex)
            {
                // Any exception from the delete or the reload is written to the console and shown
                // as a generic error toast rather than rethrown.
                Console.WriteLine(ex.Message);
                ToastService.Show(new ToastOptions() { Title = "Error", Message = "An error occurred during the delete.", ToastLevel = ToastLevel.Error });
            }
        }
    }
}
