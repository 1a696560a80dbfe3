/*
 * Backs the modal that edits which products belong to a tool group. Load fetches the configurable
 * products for the given ID and wraps each one as a ConfigureViewModel. Save converts all of them
 * to update DTOs, sends them in one call, and closes the modal with Confirm and the service
 * response. On failure the error message is shown as a toast and the modal closes as cancelled.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.ToolGroupProduct;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ToolGroupProduct;

internal class UpdateViewModel
{
    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;
    
    [Required]
    public int UserID { get; set; }

    public IEnumerable<ConfigureViewModel> ProductConfigurations { get; set; } = new List<ConfigureViewModel>();

    public UpdateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int userID)
    {
        try
        {
            IsLoading = true;

            // The ID is kept so that Save sends its update for the same ID that Load read.
            this.UserID = userID;

            // Load has no catch, so a failed List propagates after finally resets IsLoading.
            var configurableProducts = await this.serviceFactory.CreateToolGroupProductsService().List(userID);

            this.ProductConfigurations = configurableProducts.Select(x => x.ToConfigureViewModel(this.modalService)).ToList();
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
            this.IsLoading = true;

            // Every loaded configuration is sent, members and non-members alike, so the service
            // receives the full set and not just the entries that changed.
            var productConfigurationDtos = this.ProductConfigurations.Select(x => x.ToUpdateDto()).ToList();

            var response = await this.serviceFactory.CreateToolGroupProductsService().Update(this.UserID, productConfigurationDtos);

            this.toastService.Show(new ToastOptions { Title = "Success", Message = "Products were updated successfully!", ToastLevel = ToastLevel.Success });
            // The response becomes the modal's Data, which the tool group details page checks for
            // a list of DetailsModel.
            this.modalService.Close(new ModalResponse(ModalResult.Confirm, response));
        }
        catch (Exception ex)
        {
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

    public bool IsLoading { get; private set; }
}
