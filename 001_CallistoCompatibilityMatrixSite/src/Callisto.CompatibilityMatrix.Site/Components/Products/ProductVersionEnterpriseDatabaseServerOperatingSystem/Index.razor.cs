/*
 * Lists the enterprise database server operating systems of one product version and handles
 * adding, editing and deleting them. Load gets a service from ServiceFactory, fetches the list,
 * maps each entry to a SummaryViewModel and replaces Items, while IsLoading marks the fetch.
 * Create, Edit and Delete each open a modal and call Load again only when the modal returns the
 * matching result.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem;
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseDatabaseServerOperatingSystem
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

        protected override Task OnInitializedAsync()
        {
            return Load();
        }

        private async Task Load()
        {
            // IsLoading is set and a render is requested before the await, so the loading state
            // shows during the fetch. The finally block clears it even if the list call throws; in
            // that case Items keeps its previous contents and the exception propagates.
            IsLoading = true;
            StateHasChanged();

            try
            {
                Items = (await ServiceFactory.CreateProductVersionEnterpriseDatabaseServerOperatingSystemsService()
                    .List(ProductID, ProductVersionID))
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
            // The dictionary keys must match the parameter names on Create, which binds them to
            // its ProductID and ProductVersionID.
            var result = (await ModalService.Show<Create>("Add Enterprise Database Server Operating System", new Dictionary<string, object>()
                {
                    { "ProductID", ProductID },
                    { "ProductVersionID", ProductVersionID }
                }));

            if (result.Result == ModalResult.OK)
            {
                await Load();
            }
        }

        public async Task Edit(SummaryViewModel vm)
        {
            // The summary view model opens its own edit modal, using the ModalService that Load
            // passed to it.
            ModalResult result = await vm.Edit();

            if (result == ModalResult.OK)
            {
                await Load();
            }
        }

        public async Task Delete(SummaryViewModel vm)
        {
            var confirmation = (await ModalService.Show<ConfirmModalContent>($"Delete '{vm.OperatingSystem.Name}'?", new Dictionary<string, object>()
                {
                    { "Message", $"Are you sure you wish to delete '{vm.OperatingSystem.Name}'? This action cannot be undone." },
                    { "ModalLevel", ConfirmModalLevel.Danger }
                }));

            // Only a Confirm result deletes; any other result, such as a dismissed dialog, does
            // nothing.
            if (confirmation.Result == ModalResult.Confirm)
            {
                try
                {
                    // The IDs come from the clicked summary row rather than from the component
                    // parameters.
                    await ServiceFactory.CreateProductVersionEnterpriseDatabaseServerOperatingSystemsService()
                        .Delete(vm.ProductID,
                        vm.ProductVersionID,
                        vm.ProductVersionEnterpriseDatabaseServerOperatingSystemID);
                    await Load();

                    ToastService.Show(new ToastOptions()
                    {
                        Title = "Delete Successful!",
                        Message = $"'{vm.OperatingSystem.Name}' was successfully deleted.",
                        ToastLevel = ToastLevel.Success
                    });
                }
                catch (System.Exception ex)
                {
                    // Any exception from the delete or from the reload after it ends up here, so a
                    // reload that fails after a successful delete still shows the error toast.
                    System.Console.WriteLine(ex.Message);

                    ToastService.Show(new ToastOptions()
                    {
                        Title = "Error",
                        Message = "An error occurred during the delete.",
                        ToastLevel = ToastLevel.Error
                    });
                }
            }
        }

        /// <summary>
        /// Starts empty rather than null, so it can be enumerated before the first Load assigns it.
        /// </summary>
        public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();
    }
}
