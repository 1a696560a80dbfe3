/*
 * Drives a modal that adds or edits a mobile browser entry for a product version. Load stores the
 * product and version IDs. When a browser ID is supplied, it fetches and maps the existing entry,
 * then lists the mobile browsers as options, marking the one equal to MobileBrowserID. Save
 * converts this instance to an upsert DTO, sends it under the three IDs, shows a toast for the
 * outcome and closes the modal whether the call succeeded or not.
 */
using Callisto.AspNetCore.Components.Blazor;
using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBrowser;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBrowser;
using Callisto.AspNetCore.Components.ViewModels;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBrowser;

internal class UpsertViewModel
{
    readonly IModalService modalService;
    readonly IToastService toastService;
    readonly IServiceFactory serviceFactory;

    public UpsertViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
        // Set to an empty list so the view can enumerate it before Load runs.
        SelectableMobileBrowsers = new List<SelectOptionViewModel>();
    }

    public async Task Load(int productID, int productVersionID, Guid? mobileBrowserID)
    {
        try
        {
            IsLoading = true;

            ProductID = productID;
            ProductVersionID = productVersionID;

            // Without an ID the entry is new: no fetch happens and MobileBrowserID keeps its
            // default.
            if (mobileBrowserID != null)
            {
                var service = this.serviceFactory.CreateProductVersionMobileBrowsersService();
                var response = await service.Get(productID, productVersionID, mobileBrowserID.Value);
                response.ToUpsertViewModel(productID, this);
            }

            // Built after the optional fetch so the selected flag uses the ID as it stands once
            // the mapping has run.
            SelectableMobileBrowsers = await GetSelectableMobileBrowsers(this.MobileBrowserID);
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

            var model = this.ToUpsertDto();
            var service = this.serviceFactory.CreateProductVersionMobileBrowsersService();
            // MobileBrowserID is a non-nullable Guid, so it is passed as is; an unset value is
            // sent at its default instead of failing at this point.
            var response = await service.Upsert(this.ProductID, this.ProductVersionID, this.MobileBrowserID, model);

            this.toastService.Show(new()
            {
                Title = "Success",
                Message = "Mobile browser was saved successfully!",
                ToastLevel = ToastLevel.Success
            });

            this.modalService.Close(new ModalResponse(ModalResult.OK, response));
        }
        catch (Exception ex)
        {
            this.toastService.Show(new()
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });

            // A failed save still closes the modal, as a cancel, after the error toast.
            Close();
        }
        finally
        {
            IsLoading = false;
        }
    }

    public void Close()
    {
        this.modalService.Close(ModalResponse.Cancel);
    }

    async Task<IEnumerable<SelectOptionViewModel>> GetSelectableMobileBrowsers(Guid selectedMobileBrowserID)
    {
        var service = this.serviceFactory.CreateMobileBrowsersService();
        var response = await service.List();
        // Deferred: every enumeration re-projects response.Items into fresh option objects, and
        // List is not called again.
        var selectableMobileBrowsers = response.Items.Select(x => new SelectOptionViewModel()
        {
            Value = x.ID.ToString(),
            Text = x.Name,
            IsSelected = x.ID == selectedMobileBrowserID
        });

        return selectableMobileBrowsers;
    }

    [Required]
    public int ProductID
    {
        get;
        set;
    }

    [Required]
    public int ProductVersionID
    {
        get;
        set;
    }

    [Required]
    public Guid MobileBrowserID
    {
        get;
        set;
    }

    public string? Notes
    {
        get;
        set;
    }

    public bool IsLoading
    {
        get;
        private set;
    }

    public IEnumerable<SelectOptionViewModel> SelectableMobileBrowsers
    {
        get;
        private set;
    }
}
