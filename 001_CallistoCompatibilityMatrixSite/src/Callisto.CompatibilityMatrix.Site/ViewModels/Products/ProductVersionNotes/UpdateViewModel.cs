/*
 * Backs a modal form for editing an existing notes entry. Load fetches the entry and maps it onto
 * this instance. Save turns the edited state into an update DTO, sends it with the three IDs set
 * during Load, and closes the modal with the outcome. Unlike the other update forms, there is no
 * dropdown to build.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionNotes;

internal class UpdateViewModel
{
    #region Fields

    private readonly IModalService modalService;
    private readonly IToastService toastService;
    private readonly IServiceFactory serviceFactory;

    #endregion

    #region Constructors

    public UpdateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
    {
        this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    #endregion

    #region Actions

    public async Task Load(int productID, int productVersionID, int productVersionNotesID)
    {
        try
        {
            // The flag is cleared in finally, so it resets even when Get or the mapping throws.
            // Errors are not caught and reach the caller.
            IsLoading = true;

            var response = await serviceFactory.CreateProductVersionNotesService()
                                               .Get(productID, productVersionID, productVersionNotesID);

            MappingExtensions.ToUpdateViewModel(response, productID, this);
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

            var dto = MappingExtensions.ToUpdateDto(this);

            // The record is addressed by ProductID, ProductVersionID and ProductVersionNotesID as
            // they stand at save time. These are normally the values mapped in during Load.
            var response = await serviceFactory.CreateProductVersionNotesService()
                                               .Update(ProductID, ProductVersionID, ProductVersionNotesID, dto);

            toastService.Show(new()
            {
                Title = "Success",
                Message = "Notes were updated successfully!",
                ToastLevel = ToastLevel.Success
            });

            // On success the modal closes with OK and carries the service response back to the
            // code that opened it.
            modalService.Close(new(ModalResult.OK, response));
        }
        catch (Exception ex)
        {
            // On failure the exception message is shown as an error toast and the modal closes as
            // cancelled, which discards the edits.
            toastService.Show(new()
            {
                Title = "Error",
                Message = ex.Message,
                ToastLevel = ToastLevel.Error
            });

            Close();
        }
        finally
        {
            IsLoading = false;
        }
    }

    public void Close() => modalService.Close(ModalResponse.Cancel);

    #endregion

    #region Properties

    [Required]
    public int ProductID { get; set; }

    [Required]
    public int ProductVersionID { get; set; }

    [Required]
    public int ProductVersionNotesID { get; set; }

    public string? Notes { get; set; }

    /// <summary>
    /// Sent as entered; no range or uniqueness is checked here.
    /// </summary>
    public int SortOrder { get; set; }

    public bool IsLoading { get; private set; }

    #endregion
}
