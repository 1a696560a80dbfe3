/*
 * Backs the add-product-type modal. Save sends the entered name to the product types service, then
 * closes the modal with Confirm and the service response. If the call fails, it shows an error
 * toast and closes the modal as cancelled. The caller learns the outcome only from the modal
 * result.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.ProductType;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ProductType;

internal class CreateViewModel
{
    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;

    public CreateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    /// <summary>
    /// There is nothing to fetch before the form shows, so this completes at once.
    /// </summary>
    public Task Load() => Task.CompletedTask;

    public async Task Save()
    {
        try
        {
            // IsLoading is cleared in finally, so it resets whether the create succeeds or throws.
            this.IsLoading = true;

            var service = serviceFactory.CreateProductTypesService();

            var request = new CreateRequest
            {
                Name = this.Name
            };

            var response = await service.Create(request);

            this.toastService.Show(new ToastOptions { Title = "Success", Message = "Product type was created successfully!", ToastLevel = ToastLevel.Success });
            this.modalService.Close(new ModalResponse(ModalResult.Confirm, response));
        }
        catch (Exception ex)
        {
            // Any failure shows its exception message and cancels the modal, so the caller adds
            // nothing to its list.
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
    [StringLength(200)]
    public string? Name { get; set; }

    public bool IsLoading { get; private set; }
}
