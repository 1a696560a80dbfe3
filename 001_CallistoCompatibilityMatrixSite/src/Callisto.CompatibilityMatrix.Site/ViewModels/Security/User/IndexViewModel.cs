/*
 * Backs the user list page: Load replaces Summaries with rows built from the users service. Add
 * opens the create modal and appends the returned user. Delete asks for confirmation, deletes on
 * the server, then drops the row locally. Every row gets the shared modal service so it can open
 * its own edit modal. Summaries changes only on success, so a cancelled or failed action leaves
 * the list unchanged.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Security.User;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Security.User;
using Callisto.CompatibilityMatrix.Shared.Model.Security.User;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Security.User
{
    internal class IndexViewModel
    {
        private readonly IModalService modalService;
        private readonly IToastService toastService;
        private readonly IServiceFactory serviceFactory;

        public ICollection<SummaryViewModel> Summaries { get; set; } = new List<SummaryViewModel>();

        public IndexViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
        {
            this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
            this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
            this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        }

        public async Task Load()
        {
            try
            {
                IsLoading = true;

                ICollection<SummaryModel> users = await serviceFactory.CreateUsersService().List();
                // Replaces the list rather than merging, so rows from an earlier Load are
                // discarded.
                Summaries = users.Select(x => x.ToSummaryViewModel(modalService)).ToList();
            }
            finally
            {
                IsLoading = false;
            }
        }

        public async Task Add()
        {
            ModalResponse response = await modalService.Show<Create>("Add User");

            if (response.Result == ModalResult.Ok)
            {
                // Only a SummaryModel payload adds a row; any other data on an Ok result is
                // ignored.
                if (response.Data is SummaryModel applicationDto)
                {
                    SummaryViewModel viewModel = applicationDto.ToSummaryViewModel(modalService);
                    Summaries.Add(viewModel);
                }
            }
        }

        public async Task Delete(SummaryViewModel vm)
        {
            ModalResponse response = await modalService.Show<ConfirmModalContent>($"Delete '{vm.Name}'?", new Dictionary<string, object>()
            {
                { "Message", $"Are you sure you wish to delete '{vm.Name}'? This action cannot be undone." },
                { "ModalLevel", ConfirmModalLevel.Danger }
            });

            // The confirm dialog reports Yes, not Ok, for confirmation; any other result does
            // nothing.
            if (response.Result == ModalResult.Yes)
            {
                try
                {
                    await serviceFactory.CreateUsersService().Delete(vm.UserID);

                    // Runs only after the server delete returns, so a failed call keeps the row.
                    // Remove matches by reference, since the row type does not override Equals.
                    Summaries.Remove(vm);
                    toastService.Show(new ToastOptions
                    {
                        Title = "Delete Successful!",
                        Message = $"'{vm.Name}' was successfully deleted.",
                        ToastLevel = ToastLevel.Success
                    });
                }
                catch (Exception)
                {
                    // The exception detail is dropped and a fixed message is shown; the row stays
                    // in the list.
                    toastService.Show(new ToastOptions
                    {
                        Title = "Error",
                        Message = $"An error occurred during the delete.",
                        ToastLevel = ToastLevel.Error
                    });
                }
            }
        }

        public bool IsLoading { get; private set; }


    }
}
