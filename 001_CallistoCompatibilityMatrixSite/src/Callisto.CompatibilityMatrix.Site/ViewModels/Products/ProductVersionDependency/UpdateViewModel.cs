/*
 * Backs a modal that edits an existing prerequisite. Load fetches the record by its three IDs and
 * maps it onto this model with ToUpdateViewModel. It then loads every dependency as a dropdown
 * option, with the current one marked selected. Save sends the ToUpdateDto request to Update under
 * the same three IDs, then closes the modal with Ok and the response, or with Cancel after an
 * error toast. IsLoading covers both Load and Save.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionDependency;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionDependency;

internal class UpdateViewModel
{
    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;

    /// <summary>
    /// These IDs have public setters, unlike the create model, and Save reads them when it runs.
    /// Changing them after Load therefore targets a different record.
    /// </summary>
    [Required]
    public int ProductID { get; set; }

    [Required]
    public int ProductVersionID { get; set; }

    [Required]
    public int ProductVersionDependencyID { get; set; }

    public IEnumerable<SelectOptionViewModel> SelectableDependencies { get; private set; } = new List<SelectOptionViewModel>();

    [Required]
    public int DependencyID { get; set; }

    public string? Notes { get; set; }

    public bool IsLoading { get; private set; }

    public UpdateViewModel(
        IModalService modalService,
        IToastService toastService,
        IServiceFactory serviceFactory
        )
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int productID, int productVersionID, int productVersionDependencyID)
    {
        try
        {
            IsLoading = true;

            var response = await serviceFactory
                .CreateProductVersionDependenciesService()
                .Get(productID, productVersionID, productVersionDependencyID);

            // The mapping fills this instance in place, including the DependencyID read on the
            // next line.
            response.ToUpdateViewModel(productID, this);
            // This call must follow the mapping. Calling it first would compare against
            // DependencyID's default of 0 instead of the loaded value.
            SelectableDependencies = await GetSelectableDependencies(DependencyID);
        }
        finally
        {
            // IsLoading clears either way, but a failure in Get or in the list call is not caught
            // here.
            IsLoading = false;
        }
    }

    public async Task Save()
    {
        try
        {
            IsLoading = true;

            var request = this.ToUpdateDto();

            var response = await serviceFactory
                .CreateProductVersionDependenciesService()
                .Update(ProductID, ProductVersionID, ProductVersionDependencyID, request);

            toastService.Show(new ToastOptions
            {
                Title = "Success",
                Message = "Prerequisite was updated successfully!",
                ToastLevel = ToastLevel.Success
            });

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

            // After the error toast the modal closes with Cancel, so no partial update is handed
            // back.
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

    private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableDependencies(int selectedDependencyID)
    {
        var response = await serviceFactory
            .CreateDependenciesService()
            .List();

        // Options are built lazily by Select. With DependencyID 7, the option with Value "7" has
        // IsSelected true and every other option false.
        return response.Items
            .Select(x => new SelectOptionViewModel
            {
                Value = x.ID.ToString(),
                Text = x.Description,
                IsSelected = x.ID == selectedDependencyID
            });
    }
}
