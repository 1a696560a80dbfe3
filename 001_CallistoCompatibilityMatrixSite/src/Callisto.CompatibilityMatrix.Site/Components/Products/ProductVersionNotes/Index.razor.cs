/*
 * Lists one product version's notes and handles adding, editing and deleting them through modals.
 * Load fetches the notes, maps each to a SummaryViewModel and replaces Items while toggling
 * IsLoading. Create and Edit reload only when their modal returns OK, and a confirmed Delete
 * reloads and then reports the outcome through a toast.
 */
using Callisto.AspNetCore.Components;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionNotes;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionNotes
{
    public partial class Index : ComponentBase
    {
        [Inject] public IModalService ModalService { get; set; }
        [Inject] public IToastService ToastService { get; set; }
        [Inject] public IServiceFactory ServiceFactory { get; set; }

        [Parameter] public int ProductID { get; set; }
        [Parameter] public int ProductVersionID { get; set; }


        protected override Task OnInitializedAsync()
        {
            return Load();
        }

        private async Task Load()
        {
            // Set and re-rendered before the await so the markup can show a loading state.
            IsLoading = true;
            StateHasChanged();

            try
            {
                var results = await ServiceFactory.CreateProductVersionNotesService().List(ProductID, ProductVersionID);
                // Items gets a new list each time rather than being changed in place.
                Items = results.Select(x => x.ToSummaryViewModel(ProductID, ModalService)).ToList();
            }
            finally
            {
                // Runs even when the fetch throws, so IsLoading is cleared; the exception still
                // reaches the caller.
                IsLoading = false;
                StateHasChanged();
            }
        }

        public async Task Create()
        {
            // The keys must match the Create component's parameter names for the IDs to reach it.
            var result = await ModalService.Show<Create>("Add Note", new Dictionary<string, object>() { {"ProductID", ProductID}, {"ProductVersionID", ProductVersionID } });

            if (result.Result == ModalResult.OK)
            {
                await Load();
            }
        }

        public async Task Edit(SummaryViewModel vm)
        {
            var result = await vm.Edit();

            if (result == ModalResult.OK)
            {
                await Load();
            }
        }

        public async Task Delete(SummaryViewModel vm)
        {
            // The shortened note from TruncateWithEllipse(25) is reused in the title, the prompt
            // and both toasts.
            string trimmedNote = vm.Notes.TruncateWithEllipse(25);

            var options = new Dictionary<string, object>()
            {
                { "Message", $"Are you sure you wish to delete '{trimmedNote}'? This action cannot be undone." },
                { "ModalLevel", ConfirmModalLevel.Warning}
            };

            var result = await ModalService.Show<ConfirmModalContent>($"Delete '{trimmedNote}'?", options);

            if (result.Result == ModalResult.Yes)
            {
                try
                {
                    // Uses the IDs stored on the summary rather than this component's parameters.
                    await ServiceFactory.CreateProductVersionNotesService().Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionNotesID);
                    await Load();
                    ToastService.Show(new ToastOptions
                    {
                        Title = "Delete Successful!",
                        Message = $"'{trimmedNote}' was successfully deleted.",
                        ToastLevel = ToastLevel.Success
                    });
                }
                catch (Exception ex)
                {
                    // Any exception from the delete, or from the reload after it, lands here; the
                    // user sees only a generic error toast.
                    Console.WriteLine(ex.Message);
                    ToastService.Show(new ToastOptions
                    {
                        Title = "Error",
                        Message = $"An error occurred during the delete.",
                        ToastLevel = ToastLevel.Danger
                    });
                }
            }
        }

        public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();
        public bool IsLoading { get; private set; }
    }
}
