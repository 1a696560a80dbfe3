/*
 * Backs the edit dialog for one operating system. Load must run first: it fetches the entry and
 * fills ID, Name and SortOrder. Save then sends Name and SortOrder in an UpdateRequest addressed
 * by that ID. On success it closes the modal with OK and a GetResponse rebuilt from its own
 * fields, which Item.Edit in the index view model copies onto its row. On failure it shows the
 * error message and closes as cancelled.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.OperatingSystem;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.OperatingSystem;

internal class UpdateViewModel
{
    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;

    public UpdateViewModel(
        IModalService modalService,
        IToastService toastService,
        IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    /// <summary>
    /// Filled by Load and later used as the target of the update call; the form does not edit it.
    /// </summary>
    [Required]
    public int ID { get; set; }

    [Required]
    [StringLength(200)]
    public string Name { get; set; } = default!;

    public int SortOrder { get; set; }

    public bool IsLoading { get; private set; } = false;

    /// <summary>
    /// Has no catch, so a failed Get leaves the fields unchanged and the exception goes to the
    /// caller.
    /// </summary>
    public async Task Load(int id)
    {
        try
        {
            IsLoading = true;

            var result = await serviceFactory
                .CreateOperatingSystemsService()
                .Get(id);

            this.ID = result.ID;
            this.Name = result.Name;
            this.SortOrder = result.SortOrder;
        }
        finally
        {
            IsLoading = false;
        }
    }

    public async Task Save()
    {
        try
        {
            IsLoading = true;

            var request = new UpdateRequest
            {
                Name = this.Name,
                SortOrder = this.SortOrder
            };

            // The ID travels apart from the request body, which carries only the editable fields.
            await serviceFactory
                .CreateOperatingSystemsService()
                .Update(this.ID, request);

            toastService.Show(new ToastOptions
            {
                Title = "Success",
                Message = "Operating system was updated successfully!",
                ToastLevel = ToastLevel.Success
            });

            // Built from the local values rather than fetched again, so the row shows exactly what
            // was sent. For example, changing Name to a new value yields a GetResponse with the
            // same ID, that Name and the current SortOrder.
            var serviceResult = new GetResponse
            {
                ID = this.ID,
                Name = this.Name,
                SortOrder = this.SortOrder
            };

            modalService.Close(new ModalResponse(ModalResult.OK, serviceResult));
        }
        catch (Exception ex)
        {
            // Any exception, including one from the update call, lands here. The modal closes with
            // the cancel response, so the row keeps its old values.
            toastService.Show(new ToastOptions
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });

            Close();
        }
        finally
        {
            // Cleared on both paths, after the modal is closed.
            IsLoading = false;
        }
    }

    public void Close()
    {
        modalService.Close(ModalResponse.Cancel);
    }
}
