/*
 * Drives the product edit form shown in a modal. Load fetches the product, maps it into this
 * instance, builds the product type options around the loaded ProductTypeID, then pushes the two
 * rich-text fields into their editor components. Save converts the form into an update DTO and
 * sends it. On success it closes the modal with Ok and the returned product. On failure it shows
 * the exception message and closes the modal as cancelled. IsLoading brackets both operations and
 * is reset in finally.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.Blazor.Forms;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product;

internal class UpdateViewModel
{
    #region Fields

	private readonly IModalService modalService;
	private readonly IToastService toastService;
	private readonly IServiceFactory serviceFactory;

    #endregion Fields

    #region Constructor

	public UpdateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
	{
		this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
		this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
		this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
	}

    #endregion Constructor

    #region Methods

	public async Task Load(int productID)
	{
		try
		{
			this.IsLoading = true;

			var dto = await this.serviceFactory.CreateProductsService().Get(productID);

			// Must run before the options are built, because the selected type is read from the
			// ProductTypeID this mapping sets.
			dto.ToUpdateViewModel(this);

			// If ProductTypeID is 2 and the service lists types 1 and 2, the option with value "2"
			// is marked selected.
			this.SelectableProductTypeOptions = await this.GetSelectableProductTypeOptions(this.ProductTypeID);

			// The editor properties have no initialiser, so they must be assigned before Load
			// reaches this line. Otherwise SetContent is called on null.
			await this.DiscontinuedAssistanceInputRichText.SetContent(this.DiscontinuedAssistanceText);

			await this.LifecycleNotesInputRichText.SetContent(this.LifecycleNotes);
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
			this.IsLoading = true;

			var updateDto = this.ToUpdateDto();

			// The product returned by the service, not the form's own values, becomes the modal's
			// Ok payload.
			var product = await this.serviceFactory.CreateProductsService().Update(this.ProductID, updateDto);

			this.toastService.Show(new ToastOptions
			{
				Title = "Success",
				Message = "Product was updated successfully!",
				ToastLevel = ToastLevel.Success,
			});

			// A caller such as the product SummaryViewModel's Edit looks for a DetailsModel in
			// this payload to refresh its row.
			this.modalService.Close(new ModalResponse(ModalResult.Ok, product));
		}
		catch (Exception ex)
		{
			this.toastService.Show(new ToastOptions
			{
				Title = "Error",
				Message = ex.Message,
				ToastLevel = ToastLevel.Error,
			});

			// After an error, the modal closes as cancelled, so the opener makes no change and the
			// entered values are lost.
			Close();
		}
		finally
		{
			IsLoading = false;
		}
    }

	public void Close()
		=> this.modalService.Close(ModalResponse.Cancel);

    private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableProductTypeOptions(int selectedProductTypeID)
    {
        var productTypes = await this.serviceFactory.CreateProductTypesService().List();

        // The Select is deferred, so the projection runs each time the options are enumerated.
        // Value holds the ID as a string, and exactly the options whose ID equals
        // selectedProductTypeID are marked selected.
        return productTypes.Items.Select(x => new SelectOptionViewModel()
        {
            Value = x.ID.ToString(),
            Text = x.Name,
            IsSelected = x.ID == selectedProductTypeID,
        });
    }

    #endregion Methods

    #region Properties

    public InputRichText DiscontinuedAssistanceInputRichText { get; set; }

    public InputRichText LifecycleNotesInputRichText { get; set; }

    #endregion Properties

    #region Form Properties

    public bool IsLoading { get; private set; }
    
	[Required]
	public int ProductID { get; set; }

	[Required]
	[StringLength(200)]
	public string Name { get; set; }

    /// <summary>
    /// Starts empty so the form can render the select before Load completes.
    /// </summary>
    public IEnumerable<SelectOptionViewModel> SelectableProductTypeOptions { get; private set; } = new List<SelectOptionViewModel>();

    [Required]
	public int ProductTypeID { get; set; }

	public bool IsDiscontinued { get; set; }

	public DateTime? DiscontinuedDT { get; set; }

	public string DiscontinuedAssistanceText { get; set; }

	public string LifecycleNotes { get; set; }

	#endregion Form Properties
}
