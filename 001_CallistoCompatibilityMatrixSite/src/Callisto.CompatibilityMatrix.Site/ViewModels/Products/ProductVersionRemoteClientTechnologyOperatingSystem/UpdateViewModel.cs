/*
 * Powers the modal form that edits an operating system linked to a product version. Load fetches
 * the record by product, version and link ID and maps it onto this instance. It then lists every
 * operating system and marks the one now in OperatingSystemID as selected. Save maps the instance
 * to an update request and sends it with the three IDs. It closes the modal with Ok and the
 * response after a success toast, or with Cancel after an error toast.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Shared.Model.Products;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRemoteClientTechnologyOperatingSystem;

internal class UpdateViewModel
{
    private readonly IModalService                                    modalService;
    private readonly IToastService                                    toastService;
    private readonly Services.IServiceFactory                         serviceFactory;
    /// <summary>
    /// Empty until Load replaces it, so a bound dropdown can enumerate it right away.
    /// </summary>
    public           IEnumerable<SelectOptionViewModel>               SelectableOperatingSystems { get; private set; } = new List<SelectOptionViewModel>();
    [Required] public int                                             ProductID                                           { get; set; }
    [Required] public int                                             ProductVersionID                                    { get; set; }
    /// <summary>
    /// Public setter, but Load passes only productID to the mapping. The value Save sends is
    /// whatever this property holds at save time.
    /// </summary>
    [Required] public int                                             ProductVersionRemoteClientTechnologyOperatingSystemID { get; set; }
    [Required] public int                                             OperatingSystemID                                   { get; set; }
    public            string?                                         Notes                                               { get; set; }
    public bool                                                       IsLoading                                           { get; private set; }

    public UpdateViewModel(IModalService modalService, IToastService toastService, Services.IServiceFactory serviceFactory)
    {
        this.modalService   = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService   = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    /// <summary>
    /// IsLoading spans both awaited calls and is cleared in finally. Any exception from the fetch,
    /// the mapping or the list still propagates, because nothing catches it here.
    /// </summary>
    public async Task Load(int productID, int productVersionID, int productVersionOperatingSystemID)
    {
        try
        {
            IsLoading = true;
            var response = await serviceFactory.CreateProductVersionRemoteClientTechnologyOperatingSystemsService().Get(productID, productVersionID, productVersionOperatingSystemID);
            // The order matters: the next line reads OperatingSystemID, so the preselected option
            // is the value this mapping put there.
            response.ToUpdateViewModel(productID, this);
            SelectableOperatingSystems = await GetSelectableOperatingSystems(OperatingSystemID);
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
            // The request reflects the instance at the moment of saving, including any selection
            // or Notes edited in the form.
            var request  = this.ToUpdateDto();
            var response = await serviceFactory.CreateProductVersionRemoteClientTechnologyOperatingSystemsService().Update(ProductID, ProductVersionID, ProductVersionRemoteClientTechnologyOperatingSystemID, request);
            toastService.Show(new ToastOptions
            {
                Title      = "Success",
                Message    = "Operating system was updated successfully!",
                ToastLevel = ToastLevel.Success
            });
            // Closing with Ok passes the service response back to the opener as the modal payload.
            modalService.Close(new ModalResponse(ModalResult.Ok, response));
        }
        catch (Exception exception)
        {
            toastService.Show(new ToastOptions
            {
                Title      = "Error",
                Message    = exception.Message,
                ToastLevel = ToastLevel.Error
            });
            // A failed update closes the modal with the same Cancel result as a user cancel. The
            // only trace of the error is the toast.
            Close();
        }
        finally
        {
            IsLoading = false;
        }
    }

    public void Close()
    {
        modalService.Close(ModalResponse.Cancel);
    }

    private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableOperatingSystems(int selectedOperatingSystemID)
    {
        var response = await serviceFactory.CreateOperatingSystemsService().List();
        // With OperatingSystemID 2 and listed IDs 1, 2 and 3, only the option for 2 has IsSelected
        // true, and its Value is "2". If nothing matches, no option is marked. The projection is
        // deferred and reruns on each enumeration.
        return response.Items.Select(x => new SelectOptionViewModel
        {
            Value      = x.ID.ToString(),
            Text       = x.Name,
            IsSelected = x.ID == selectedOperatingSystemID
        });
    }
}
