/*
 * Lists the revisions recorded for one product version and handles adding, editing and deleting
 * them through modals. Load fetches the revisions, maps each to a SummaryViewModel and replaces
 * Items, with IsLoading raised around the call. Create and Edit reload only when the modal returns
 * Ok, and Delete confirms first, then deletes, reloads and shows a toast.
 */
using Callisto.AspNetCore.Components;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRevision;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRevision;
using Callisto.CompatibilityMatrix.Site.Services;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRevision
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

        protected override Task OnInitializedAsync() => Load();

        private async Task Load()
        {
            // Set and rendered before the await so a loading indicator can appear during the
            // fetch.
            this.IsLoading = true;

            this.StateHasChanged();

            try
            {
                var revisions = await ServiceFactory.CreateProductVersionRevisionsService().List(this.ProductID, this.ProductVersionID);

                this.Items = revisions.Select(x => x.ToSummaryViewModel(this.ProductID, this.ModalService)).ToList();
            }
            finally
            {
                // In finally, so a failed fetch still clears the flag while the exception
                // propagates.
                this.IsLoading = false;

                this.StateHasChanged();
            }
        }

        public async Task Create()
        {
            // Parameter keys come from nameof on Create's properties, so renaming those properties
            // keeps the keys in step at compile time.
            var r = await this.ModalService.Show<Create>("Add Revision", new Dictionary<string, object> { { nameof(ProductVersionRevision.Create.ProductID), this.ProductID }, { nameof(ProductVersionRevision.Create.ProductVersionID), this.ProductVersionID } });

            if (r.Result == ModalResult.Ok)
            {
                await Load();
            }
        }

        public async Task Edit(SummaryViewModel vm)
        {
            var r = await vm.Edit();

            if (r == ModalResult.Ok)
            {
                await Load();
            }
        }

        public async Task Delete(SummaryViewModel vm)
        {
            // The notes are shortened by TruncateWithEllipse(25), and that short text is reused in
            // every message below.
            var trimmedNotes = vm.Notes.TruncateWithEllipse(25);

            // Keys are again derived with nameof, here from ConfirmModalContent's Message and
            // ModalLevel.
            var r = await this.ModalService.Show<ConfirmModalContent>($"Delete '{trimmedNotes}'?", new Dictionary<string, object> { { nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{trimmedNotes}'? This action cannot be undone." }, { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Warning } });

            if (r.Result == ModalResult.Yes)
            {
                try
                {
                    // Deletes using the IDs on the summary, then reloads before the success toast.
                    await ServiceFactory.CreateProductVersionRevisionsService().Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionRevisionID);

                    await Load();

                    ToastService.Show(new ToastOptions { Title = "Delete Successful!", Message = $"'{trimmedNotes}' was successfully deleted.", ToastLevel = ToastLevel.Success });
                }
                catch (Exception e)
                {
                    // Catches failures of both the delete and the reload; the user sees only a
                    // generic error toast.
                    Console.WriteLine(e.Message);

                    ToastService.Show(new ToastOptions { Title = "Error", Message = "An error occurred during the delete.", ToastLevel = ToastLevel.Error });
                }
            }
        }
    }
}
