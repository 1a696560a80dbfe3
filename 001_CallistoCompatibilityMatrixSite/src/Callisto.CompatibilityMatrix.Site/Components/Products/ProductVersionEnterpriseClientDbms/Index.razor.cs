/*
 * Lists the enterprise client DBMS entries of one product version and lets the user add, edit or
 * delete them. Load gets a service from the factory, fetches the records and maps each one to a
 * summary view model, with the IsLoading flag set around the call. Create, Edit and Delete each
 * open a modal. The list is reloaded only when that modal returns Ok or Confirm, so it reflects
 * the change. Delete also reports success or failure through a toast.
 */
#nullable disable
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionEnterpriseClientDbms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;

namespace Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersionEnterpriseClientDbms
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
        /// Starts empty so the markup can iterate before the first load finishes; Load replaces the
        /// whole collection rather than changing it in place.
        /// </summary>
        public ICollection<SummaryViewModel> Items { get; private set; } = new List<SummaryViewModel>();



        protected override Task OnInitializedAsync()
        {

            return Load();

        }



        private async Task Load()
        {

            // StateHasChanged pushes the loading state to the UI before the await yields.
            IsLoading = true;
            StateHasChanged();

            try
            {

                Items = (await ServiceFactory
                    .CreateProductVersionEnterpriseClientDbmsesService()
                    .List(ProductID, ProductVersionID))
                    .Select(x => x.ToSummaryViewModel(ProductID, ModalService))
                    .ToList();

            }
            finally
            {

                // This is in finally so the loading flag clears even when the service call throws;
                // the exception still propagates to the caller.
                IsLoading = false;
                StateHasChanged();

            }

        }



        public async Task Create()
        {

            // The dictionary keys must match the Create component's parameter names to bind.
            var result = await ModalService.Show<Create>(
                "Add Enterprise Client DBMS",
                new Dictionary<string, object>() { { "ProductID", ProductID }, { "ProductVersionID", ProductVersionID } });

            if (result.Result == ModalResult.Ok) {

                await Load();

            }

        }



        public async Task Edit(SummaryViewModel vm)
        {
            // The summary view model opens its own edit modal, using the ModalService handed to it
            // in Load.
            var result = await vm.Edit();

            if (result == ModalResult.Ok)
            {

                await Load();

            }
        }



        public async Task Delete(SummaryViewModel vm)
        {

            var result = await ModalService.Show<ConfirmModalContent>($"Delete '{vm.Dbms.Name}'?",
                new Dictionary<string, object>()
                {
                    {nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{vm.Dbms.Name}'? This action cannot be undone." },
                    {nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Danger }
                });

            if (result.Result == ModalResult.Confirm)
            {

                try
                {

                    await ServiceFactory
                        .CreateProductVersionEnterpriseClientDbmsesService()
                        .Delete(vm.ProductID, vm.ProductVersionID, vm.ProductVersionEnterpriseClientDbmsID);

                    // The reload is inside the try, so an exception from it is caught below and
                    // shows the error toast even though the delete call has already returned.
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



        /// <summary>
        /// Set by Load: true from just before the fetch until it completes or throws.
        /// </summary>
        public bool IsLoading { get; private set; }

    }
}
