/*
 * Backs a modal form for editing an optional product link on a product version. Load fetches the
 * link, maps it onto this instance, then builds the optional product dropdown with the current
 * choice marked. Save sends the edited state as an update DTO and closes the modal with the
 * outcome. Building the dropdown reads OptionalProductID, so it has to follow the mapping call
 * that fills that property.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.Services;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionOptionalProduct;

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

    public async Task Load(int productID, int productVersionID, int productVersionOptionalProductID)
    {
        try
        {
            // IsLoading spans both the Get and the List calls and is cleared in finally. Errors
            // from either call are not caught here.
            IsLoading = true;

            var response = await serviceFactory.CreateProductVersionOptionalProductsService()
                                               .Get(productID, productVersionID, productVersionOptionalProductID);

            MappingExtensions.ToUpdateViewModel(response, productID, this);
            // OptionalProductID holds whatever the mapping step assigned. Moving this line above
            // the mapping would pass the default 0 instead.
            SelectableOptionalProducts = await GetSelectableOptionalProducts(OptionalProductID);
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

            // The three IDs come from state filled during Load, so Save targets the loaded record
            // unless those public setters were changed in between.
            var response = await serviceFactory.CreateProductVersionOptionalProductsService()
                                               .Update(ProductID, ProductVersionID, ProductVersionOptionalProductID, dto);

            toastService.Show(new()
            {
                Title = "Success",
                Message = "Optional product was updated successfully!",
                ToastLevel = ToastLevel.Success
            });

            // On success the modal closes with OK and passes the service response back to the code
            // that opened it.
            modalService.Close(new(ModalResult.OK, response));
        }
        catch (Exception ex)
        {
            // On any failure the exception message is shown as an error toast, and the modal
            // closes as cancelled instead of staying open.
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

    #region Methods

    private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableOptionalProducts(int selectedOptionalProductID)
    {
        var response = await serviceFactory.CreateOptionalProductsService().List();

        // Only the item whose ID equals selectedOptionalProductID gets IsSelected. With
        // OptionalProductID 5, the item with ID 5 is flagged and every other one is false; if no
        // ID matches, none is flagged.
        return response.Items.Select(x => new SelectOptionViewModel
        {
            Value = x.ID.ToString(),
            Text = x.Name,
            IsSelected = x.ID == selectedOptionalProductID
        });
    }

    #endregion

    #region Properties

    [Required]
    public int ProductID { get; set; }

    [Required]
    public int ProductVersionID { get; set; }

    [Required]
    public int ProductVersionOptionalProductID { get; set; }

    /// <summary>
    /// An int cannot be null, so Required accepts any value here, including the default 0.
    /// </summary>
    [Required]
    public int OptionalProductID { get; set; }

    public IEnumerable<SelectOptionViewModel> SelectableOptionalProducts { get; private set; } = new List<SelectOptionViewModel>();

    public string? Notes { get; set; }

    public bool IsLoading { get; private set; }

    #endregion
}
