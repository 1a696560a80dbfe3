/*
 * Runs the tool group list page. Load replaces Summaries with the groups from the tool groups
 * service. Add opens the Create modal and appends the returned group. Delete asks for
 * confirmation, deletes through the service and drops the row. Each summary is built with the
 * shared modal service.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroup;
using Callisto.CompatibilityMatrix.Site.Components.Config.ToolGroup;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Config.ToolGroupProduct;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ToolGroup;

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
            this.IsLoading = true;

            var groups = await this.serviceFactory.CreateToolGroupsService().List();

            this.Summaries = groups.Select(x => x.ToSummaryViewModel(this.modalService)).ToList();
        }
        finally
        {
            this.IsLoading = false;
        }
    }

    public async Task Add()
    {
        var result = await this.modalService.Show<Create>("Add Tool Group");

        if (result.Result == ModalResult.Confirm)
        {
            // The pattern match skips the append when Data is null or not a SummaryModel.
            if (result.Data is SummaryModel createdGroup)
            {
                var summary = createdGroup.ToSummaryViewModel(this.modalService);
                this.Summaries.Add(summary);
            }
        }
    }

    public async Task Delete(SummaryViewModel vm)
    {
        // The title and the message both include the group name, and a Warning level is passed to
        // the confirmation content.
        var result = await this.modalService.Show<ConfirmModalContent>($"Delete '{vm.Name}'?", parameters: new()
        {
            { nameof(ConfirmModalContent.Message), $"Are you sure you wish to delete '{vm.Name}'? This action cannot be undone." },
            { nameof(ConfirmModalContent.ModalLevel), ConfirmModalLevel.Warning },
        });

        // Any result other than Confirm leaves the group untouched.
        if (result.Result == ModalResult.Confirm)
        {
            try
            {
                // The group is deleted by its ProductID, and the row is removed only after this
                // call returns, so a failed delete leaves it in the list.
                await this.serviceFactory.CreateToolGroupsService().Delete(vm.ProductID);

                this.Summaries.Remove(vm);

                this.toastService.Show(new ToastOptions { Title = "Delete Successful!", Message = $"'{vm.Name}' was successfully deleted.", ToastLevel = ToastLevel.Success });
            }
            catch (Exception)
            {
                // The exception is swallowed and its message is not shown; the user sees only a
                // generic error.
                this.toastService.Show(new ToastOptions { Title = "Error", Message = $"An error occurred during the delete.", ToastLevel = ToastLevel.Error });
            }
        }
    }

    public bool IsLoading { get; private set; }
}
