/*
 * Lists the remote client technology application publishing products of one product version and
 * lets the user add, edit or delete them through modals. Load fetches the list through a service
 * created by ServiceFactory and maps each record to a SummaryViewModel. It raises IsLoading and
 * re-renders around the fetch. Create, Edit and Delete reload the list only when their modal
 * returns an affirmative result, and Delete also reports success or failure with a toast.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionRemoteClientTechnologyApplicationPublishingProduct
{
    public partial class Index
    {
        [Inject] public IModalService ModalService { get; set; } = null!;
        [Inject] public IToastService ToastService { get; set; } = null!;
        [Inject] public IServiceFactory ServiceFactory { get; set; } = null!;
        /// <summary>
        /// Both IDs select which version's list is fetched and are forwarded to the Create modal as
        /// its parameters.
        /// </summary>
        [Parameter] public int ProductID { get; set; }
        [Parameter] public int ProductVersionID { get; set; }

        protected override Task OnInitializedAsync()
            => Load();

        private async Task Load()
        {
            // StateHasChanged is called before the await so a loading state can render while the
            // list is fetched.
            IsLoading = true;
            StateHasChanged();
            try
            {
                // Each summary receives ProductID and ModalService, which lets it open its own
                // edit modal through vm.Edit.
                Items = (await ServiceFactory.CreateProductVersionRemoteClientTechnologyApplicationPublishingProductsService().List(
                        ProductID,
                        ProductVersionID))
                    .Select(x => x.ToSummaryViewModel(ProductID, ModalService))
                    .ToList();
            }
            finally
            {
                // The finally block clears IsLoading even if List throws. The exception still
                // propagates, and Items keeps its previous contents.
                IsLoading = false;
                StateHasChanged();
            }
        }

        public async Task Create()
        {
            var modal = await ModalService.Show<Create>(
                "Add Remote Client Technology Application Publishing Product",
                new Dictionary<string, object>
                {
                    { nameof(ProductID), ProductID },
                    { nameof(ProductVersionID), ProductVersionID }
                });

            // Only OK triggers a reload, so a cancelled modal leaves Items unchanged.
            if (modal.Result == ModalResult.OK)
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
            var modal = await ModalService.Show<ConfirmModalContent>("Delete '"
                + vm.ApplicationPublishingProduct.Name + "'?",
                new Dictionary<string, object>
                {
                    {
                        nameof(ConfirmModalContent.Message),
                        $"Are you sure you wish to delete '{vm.ApplicationPublishingProduct.Name}'? This action cannot be undone."
                    },
                    {
                        nameof(ConfirmModalContent.ModalLevel),
                        ConfirmModalLevel.Danger
                    }
                });

            // Only Yes proceeds. The delete uses the IDs stored on the summary view model, not
            // this component's parameters.
            if (modal.Result == ModalResult.Yes)
            {
                try
                {
                    await ServiceFactory.CreateProductVersionRemoteClientTechnologyApplicationPublishingProductsService().Delete(
                        vm.ProductID,
                        vm.ProductVersionID,
                        vm.ProductVersionRemoteClientTechnologyApplicationPublishingProductID);

                    // The reload sits inside the try, so if Load throws after a successful delete,
                    // the error toast is shown instead of the success toast.
                    await Load();
                    ToastService.Show(new ToastOptions
                    {
                        Title = "Delete Successful!",
                        Message = $"'{vm.ApplicationPublishingProduct.Name}' was successfully deleted.",
                        ToastLevel = ToastLevel.Success
                    });
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    ToastService.Show(new ToastOptions
                    {
                        Title = "Error",
                        Message = $"An error occurred during the delete.",
                        ToastLevel = ToastLevel.Error
                    });
                }
            }
        }

        public bool IsLoading { get; private set; }
        /// <summary>
        /// Starts as an empty list so the markup can enumerate Items before the first load
        /// finishes.
        /// </summary>
        public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();
    }
}
