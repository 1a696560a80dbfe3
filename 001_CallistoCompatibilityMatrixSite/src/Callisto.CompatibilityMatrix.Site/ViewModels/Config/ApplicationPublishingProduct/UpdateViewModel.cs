using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.ApplicationPublishingProduct;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ApplicationPublishingProduct;

/// <summary>
/// Backs the modal that edits one application publishing product. Load must run first, with the ID
/// passed to the modal, because Save sends the stored ID and Name to the service's Update. On
/// success it closes with Confirm and a GetResponse rebuilt locally from those values, as Update
/// returns no body; on failure it shows an error toast and cancels.
/// </summary>
internal class UpdateViewModel
{
    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;

    public UpdateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    /// <summary>
    /// Exceptions from Get are not caught here and reach the caller; IsLoading is still reset in
    /// the finally block.
    /// </summary>
    public async Task Load(int id)
    {
        try
        {
            this.IsLoading = true;

            var service = serviceFactory.CreateApplicationPublishingProductsService();

            var response = await service.Get(id);

            this.ID = response.ID;
            this.Name = response.Name;
        }
        finally
        {
            this.IsLoading = false;
        }
    }

    public async Task Save()
    {
        try
        {
            this.IsLoading = true;

            var service = serviceFactory.CreateApplicationPublishingProductsService();

            var request = new UpdateRequest
            {
                Name = this.Name,
            };

            // If Load never ran, ID is still 0 and that ID is what gets sent.
            await service.Update(this.ID, request);

            this.toastService.Show(new ToastOptions { Title = "Success", Message = "Application publishing product was updated successfully!", ToastLevel = ToastLevel.Success });
            // The result echoes the values just sent rather than re-reading them from the server;
            // IndexViewModel.Item.Edit copies ID and Name from it into its row.
            this.modalService.Close(new ModalResponse(ModalResult.Confirm, new GetResponse
            {
                ID = this.ID,
                Name = this.Name,
            }));
        }
        catch (Exception ex)
        {
            // The error toast shows the exception's message, then the modal is cancelled so the
            // caller leaves its row unchanged.
            this.toastService.Show(new ToastOptions { Title = "Error", Message = ex.Message, ToastLevel = ToastLevel.Error });
            this.Close();
        }
        finally
        {
            this.IsLoading = false;
        }
    }

    public void Close()
    {
        this.modalService.Close(ModalResponse.Cancel);
    }

    [Required]
    public int ID { get; set; }

    [Required]
    [StringLength(200)]
    public string? Name { get; set; }

    public bool IsLoading { get; private set; }
}
