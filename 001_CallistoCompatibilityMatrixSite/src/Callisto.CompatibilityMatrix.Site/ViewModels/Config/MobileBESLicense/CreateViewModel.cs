/*
 * Backs the modal that creates one mobile BES license from a Name. Save turns Name into a
 * CreateRequest and calls the mobile BES licenses service from the factory. It closes the modal
 * with OK and the service result after a success toast. After an error toast showing the exception
 * message, it closes with Cancel. IsLoading is true only for the duration of Save.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Shared.Model.Config.MobileBESLicense;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileBESLicense;

class CreateViewModel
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

    public Task Load()
    {
        // The form starts blank, so Load completes immediately without calling the service.
        return Task.CompletedTask;
    }

    public async Task Save()
    {
        try
        {
            IsLoading = true;
            var request = new CreateRequest
            {
                Name = Name
            };

            // This result is returned as the modal's OK data, and the mobile BES license list
            // appends a row only when it is that module's CreateResponse.
            var result = await this.serviceFactory.CreateMobileBESLicensesService().Create(request);
            this.toastService.Show(new ToastOptions
            {
                Title = "Success",
                Message = "Mobile BES license was created successfully!",
                ToastLevel = ToastLevel.Success
            });

            this.modalService.Close(ModalResponse.Ok(result));
        }
        catch (Exception ex)
        {
            this.toastService.Show(new ToastOptions
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });
            // The dialog is closed as Cancel on error, so the list receives no new row.
            this.Close();
        }
        finally
        {
            IsLoading = false;
        }
    }

    public void Close() =>
        this.modalService.Close(ModalResponse.Cancel);

    /// <summary>
    /// These attributes are not checked in Save; they take effect only where a validator reads
    /// them.
    /// </summary>
    [Required, StringLength(200)]
    public string Name { get; set; }
    public bool IsLoading { get; private set; }
}
