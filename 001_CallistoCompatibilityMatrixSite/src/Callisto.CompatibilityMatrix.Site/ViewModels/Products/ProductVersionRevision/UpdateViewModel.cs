/*
 * Backs the modal edit form for an existing product version revision. Load fetches the revision by
 * product, version and revision ID and passes this instance and productID to ToUpdateViewModel.
 * Save turns the edited instance into an update DTO and sends it with the ID properties. On
 * success, the updated model goes back as the OK payload; on any exception, the message appears in
 * an error toast and the modal closes as Cancel. The ID properties have public setters, so Save
 * relies on Load or the caller having set them.
 */
#nullable enable

using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRevision;

internal class UpdateViewModel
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

    public async Task Load(int productID, int productVersionID, int productVersionRevisionID)
    {
        // There is no catch, so a failed Get reaches the caller while finally still clears
        // IsLoading.
        try
        {
            IsLoading = true;

            var productVersionRevisionsService = serviceFactory.CreateProductVersionRevisionsService();

            var model = await productVersionRevisionsService.Get(productID, productVersionID, productVersionRevisionID);

            model.ToUpdateViewModel(productID, this);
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

            var dto = this.ToUpdateDto();

            var service = serviceFactory.CreateProductVersionRevisionsService();

            // The caller receives the model returned here, not the local form values.
            var model = await service.Update(
                productID: ProductID,
                productVersionID: ProductVersionID,
                productVersionRevisionID: ProductVersionRevisionID,
                model: dto);

            toastService.Show(new ToastOptions
            {
                Title = "Success",
                Message = "Revision was updated successfully!",
                ToastLevel = ToastLevel.Success
            });

            modalService.Close(new ModalResponse(ModalResult.OK, model));
        }
        catch (Exception ex)
        {
            toastService.Show(new ToastOptions
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });

            // Closing as Cancel on failure discards the edited values along with the modal.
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

    [Required]
    public int ProductID { get; set; }

    [Required]
    public int ProductVersionID { get; set; }

    [Required]
    public int ProductVersionRevisionID { get; set; }

    /// <summary>
    /// Nullable with [Required], so it stays null until Load fills it, and validation fails if it
    /// is left null.
    /// </summary>
    [Required]
    public DateTime? RevisionDT { get; set; }

    [Required]
    public string? RevisedBy { get; set; }

    [Required]
    public string? Notes { get; set; }
    public bool IsSystem { get; set; }
    public bool IsLoading { get; private set; }
}
