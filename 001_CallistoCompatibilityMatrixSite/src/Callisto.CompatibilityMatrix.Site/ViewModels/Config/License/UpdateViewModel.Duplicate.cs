/*
 * Backs the modal that edits one license. Load fetches the license by id and fills ID and Name.
 * Save sends Name as an UpdateRequest for that ID, then either closes with OK and a GetResponse
 * built from the local values, or shows an error toast and closes with Cancel. Load must run first
 * so that ID holds the record to update; otherwise Save sends the default 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Shared.Model.Config.License;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.License;

class UpdateViewModel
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

    public async Task Load(int id)
    {
        try
        {
            IsLoading = true;

            // Load has no catch, so a failed fetch propagates to the caller, and finally still
            // clears IsLoading.
            var result = await this.serviceFactory.CreateLicensesService().Get(id);

            ID = result.ID;
            Name = result.Name;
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
                Name = this.Name
            };

            await this.serviceFactory.CreateLicensesService().Update(ID, request);
            this.toastService.Show(new ToastOptions
            {
                Title = "Success",
                Message = "License was updated successfully!",
                ToastLevel = ToastLevel.Success
            });

            // The OK payload is built from the local ID and Name rather than read back from the
            // service, and a table row's Edit copies exactly these two values.
            this.modalService.Close(ModalResponse.Ok(new GetResponse
            {
                ID = ID,
                Name = Name
            }));
        }
        catch (Exception ex)
        {
            this.toastService.Show(new ToastOptions
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });
            
            // After the error toast the dialog closes as Cancel, so the row that opened it keeps
            // its old values.
            this.Close();
        }
        finally
        {
            IsLoading = false;
        }
    }

    public void Close() =>
        modalService.Close(ModalResponse.Cancel);

    /// <summary>
    /// Save takes the target record from this value, not from its own argument.
    /// </summary>
    [Required]
    public int ID { get; set; }
    [Required, StringLength(200)]
    public string Name { get; set; }
    public bool IsLoading { get; private set; }
}
