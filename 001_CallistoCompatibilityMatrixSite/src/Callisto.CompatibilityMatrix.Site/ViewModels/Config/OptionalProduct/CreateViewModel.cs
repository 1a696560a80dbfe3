/*
 * Backs the modal form that creates an optional product from a Name. Save wraps Name in a
 * CreateRequest for the optional products service. On success it shows a success toast and closes
 * the modal with OK and the service result; the index view model's Add turns that result into a
 * row. On any exception it shows the message in an error toast and closes the modal through Close.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Config.OptionalProduct;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.OptionalProduct;

internal class CreateViewModel
{
    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;

    public CreateViewModel(
        IModalService modalService,
        IToastService toastService,
        IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    /// <summary>
    /// Null until set, because of the null-forgiving default. The Required and StringLength(200)
    /// rules apply only where a validator reads them; Save sends the value as it is.
    /// </summary>
    [Required]
    [StringLength(200)]
    public string Name { get; set; } = default!;

    public bool IsLoading { get; private set; } = false;

    /// <summary>
    /// Finishes immediately with no service call, since there is nothing to load for a new entry.
    /// </summary>
    public Task Load()
    {
        return Task.CompletedTask;
    }

    public async Task Save()
    {
        try
        {
            IsLoading = true;

            var request = new CreateRequest
            {
                Name = this.Name
            };

            var result = await serviceFactory
                .CreateOptionalProductsService()
                .Create(request);

            toastService.Show(new ToastOptions
            {
                Title = "Success",
                Message = "Optional product was created successfully!",
                ToastLevel = ToastLevel.Success
            });

            modalService.Close(new ModalResponse(ModalResult.OK, result));
        }
        catch (Exception ex)
        {
            // The exception message is shown unchanged. Close then sends the cancel response, so
            // Add in the index view model leaves the list unchanged.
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
            // Runs after the modal has closed, on success and failure alike.
            IsLoading = false;
        }
    }

    public void Close()
    {
        modalService.Close(ModalResponse.Cancel);
    }
}
