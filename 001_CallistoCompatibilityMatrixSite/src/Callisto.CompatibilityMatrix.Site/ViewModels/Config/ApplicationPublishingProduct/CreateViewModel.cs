/*
 * Backs the modal form that creates an application publishing product. Save builds a create
 * request from Name, sends it through the factory-made service, shows a toast, and closes the
 * modal: with the service's response on success, or with Cancel after an error toast. IsLoading is
 * true only while Save runs, which lets the form show progress; Load has nothing to fetch.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using DTOs = Callisto.CompatibilityMatrix.Shared.Model.Config.ApplicationPublishingProduct;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ApplicationPublishingProduct;

internal class CreateViewModel
{
    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;

    [Required]
    [StringLength(200)]
    public string? Name { get; set; }

    public bool IsLoading { get; private set; }

    public CreateViewModel(
        IModalService modalService,
        IToastService toastService,
        IServiceFactory serviceFactory
        )
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    /// <summary>
    /// Nothing needs fetching before the form shows, so this completes at once; it keeps the same
    /// Load step as the other view models.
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

            // Name carries [Required]; the null-forgiving operator relies on the form validating
            // before Save is called.
            var request = new DTOs.CreateRequest
            {
                Name = Name!
            };

            var response = await serviceFactory
                .CreateApplicationPublishingProductsService()
                .Create(request);

            toastService.Show(new ToastOptions
            {
                Title = "Success",
                Message = "Application publishing product was created successfully!",
                ToastLevel = ToastLevel.Success
            });

            // The caller of the modal receives the create response as the result data, which
            // IndexViewModel.Add reads as a CreateResponse.
            modalService.Close(ModalResponse.Ok(response));
        }
        catch (Exception ex)
        {
            toastService.Show(new ToastOptions
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });

            // After an error the modal is cancelled, so the caller gets no data and the typed
            // values are discarded.
            Close();
        }
        finally
        {
            // Runs on success and on failure, so the form never stays in its loading state.
            IsLoading = false;
        }
    }

    public void Close()
    {
        modalService.Close(ModalResponse.Cancel);
    }
}
