/*
 * Backs the modal create form for a product version revision. Load only stores the product and
 * version IDs. The form binds RevisionDT, RevisedBy, Notes and IsSystem. Save converts the
 * instance with ToCreateDto, posts it under the stored IDs, shows a success toast and closes the
 * modal with OK and the response. If anything throws, it shows the exception message and closes
 * the modal as Cancel.
 */
#nullable enable

using System.ComponentModel.DataAnnotations;
using Callisto.CompatibilityMatrix.Site.Services;
using Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRevision;
using Callisto.AspNetCore.Components.Blazor;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRevision;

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
    /// Nothing is fetched, so this returns a completed task instead of being async.
    /// </summary>
    public Task Load(int productID, int productVersionID)
    {
        ProductID = productID;
        ProductVersionID = productVersionID;

        return Task.CompletedTask;
    }

    public async Task Save()
    {
        try
        {
            IsLoading = true;

            var dto = this.ToCreateDto();

            var service = serviceFactory.CreateProductVersionRevisionsService();

            var response = await service.Create(
                productID: ProductID,
                productVersionID: ProductVersionID,
                model: dto);

            toastService.Show(new ToastOptions
            {
                Title = "Success",
                Message = "Revision was created successfully!",
                ToastLevel = ToastLevel.Success
            });

            modalService.Close(new ModalResponse(ModalResult.OK, response));
        }
        catch (Exception ex)
        {
            toastService.Show(new ToastOptions
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });

            // On failure the modal closes as cancelled instead of leaving the form open, so the
            // entered values are lost.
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
    public int ProductID { get; private set; }

    [Required]
    public int ProductVersionID { get; private set; }

    /// <summary>
    /// Defaults to the local time when the view model is constructed, not when Save runs. It is
    /// nullable so that [Required] fails if the field is cleared.
    /// </summary>
    [Required]
    public DateTime? RevisionDT { get; set; } = DateTime.Now;

    [Required]
    public string? RevisedBy { get; set; }

    [Required]
    public string? Notes { get; set; }
    public bool IsSystem { get; set; }
    public bool IsLoading { get; private set; }
}
