/*
 * Backs a modal that creates or edits the link between a product version and a Mobile BES license.
 * Load records the product and version IDs. When a license ID is given, it fetches the existing
 * link and maps it onto this instance. It then builds the license options, marking the one whose
 * ID matches MobileBESLicenseID. Save sends this instance as an upsert DTO under the three IDs,
 * then shows a success or error toast and closes the modal either way.
 */
using Callisto.AspNetCore.Components.Blazor;
using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBESLicense;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionMobileBESLicense;
using Callisto.AspNetCore.Components.ViewModels;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionMobileBESLicense;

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
        // Starts empty so the drop-down has something to enumerate before Load completes.
        SelectableMobileBESLicenses = new List<SelectOptionViewModel>();
    }

    public async Task Load(int productID, int productVersionID, Guid? mobileBESLicenseID)
    {
        try
        {
            IsLoading = true;

            ProductID = productID;
            ProductVersionID = productVersionID;

            // A null ID means a new link: nothing is fetched and the form starts with only the two
            // IDs set.
            if (mobileBESLicenseID != null)
            {
                var service = this.serviceFactory.CreateProductVersionMobileBESLicensesService();
                var response = await service.Get(productID, productVersionID, mobileBESLicenseID.Value);
                response.ToUpsertViewModel(productID, this);
            }

            // Runs after the optional fetch so the selection uses whatever MobileBESLicenseID
            // holds once the mapping has run.
            SelectableMobileBESLicenses = await GetSelectableMobileBESLicenses(this.MobileBESLicenseID);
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
            var service = this.serviceFactory.CreateProductVersionMobileBESLicensesService();
            // If no license was chosen, MobileBESLicenseID.Value throws InvalidOperationException,
            // which the catch below reports as an error toast before closing the modal as a
            // cancel.
            var response = await service.Upsert(this.ProductID, this.ProductVersionID, this.MobileBESLicenseID.Value, model);

            this.toastService.Show(new()
            {
                Title = "Success",
                Message = "Mobile BES License was saved successfully!",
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

            Close();
        }
        finally
        {
            // Cleared on every path, including after the cancel close in the catch.
            IsLoading = false;
        }
    }

    public void Close()
    {
        this.modalService.Close(ModalResponse.Cancel);
    }

    async Task<IEnumerable<SelectOptionViewModel>> GetSelectableMobileBESLicenses(Guid? selectedMobileBESLicenseID)
    {
        var service = this.serviceFactory.CreateMobileBESLicensesService();
        var response = await service.List();
        // Deferred projection: each enumeration builds new options from response.Items without
        // calling List again.
        var selectableMobileBESLicenses = response.Items.Select(x => new SelectOptionViewModel()
        {
            Value = x.ID.ToString(),
            Text = x.Name,
            IsSelected = x.ID == selectedMobileBESLicenseID
        });

        return selectableMobileBESLicenses;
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
    public Guid? MobileBESLicenseID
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

    public IEnumerable<SelectOptionViewModel> SelectableMobileBESLicenses
    {
        get;
        private set;
    }
}
