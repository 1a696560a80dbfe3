/*
 * Collects input for attaching a virtualization to a product version inside a modal. Load stores
 * the product and version IDs, then fills the selectable virtualizations from the virtualizations
 * service. Save builds a create DTO and posts it under those IDs. It closes the modal with Ok and
 * the returned summary on success. On failure it shows the exception message and closes as
 * cancelled.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.AspNetCore.Components.ViewModels;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionVirtualization;

internal class CreateViewModel
{
    #region Fields

    private readonly IModalService modalService;
	private readonly IToastService toastService;
	private readonly IServiceFactory serviceFactory;

	#endregion Fields

	#region Constructor

	public CreateViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
	{
		this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
		this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
		this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
	}

	#endregion Constructor

	#region Methods

	/// <summary>
	/// Unlike Save, Load has no try block and never sets IsLoading. An error from the list call
	/// propagates to the caller.
	/// </summary>
	public async Task Load(int productID, int productVersionID)
    {
        this.ProductID = productID;
        this.ProductVersionID = productVersionID;

		// Runs after the IDs are stored, so they are already set even if the list call throws.
		this.SelectableVirtualizations = await GetSelectableVirtualizations();
    }

	public async Task Save()
	{
		try
		{
			this.IsLoading = true;

			var createDto = this.ToCreateDto();

			var summary = await this.serviceFactory.CreateProductVersionVirtualizationsService().Create(
				this.ProductID,
				this.ProductVersionID,
				createDto);

			this.toastService.Show(new ToastOptions
			{
				Title = "Success",
				Message = "Virtualization was created successfully!",
				ToastLevel = ToastLevel.Success,
			});

			// The summary returned by the service becomes the Ok payload for the opener.
			this.modalService.Close(new ModalResponse(ModalResult.Ok, summary));
		}
		catch (Exception ex)
		{
			this.toastService.Show(new ToastOptions
			{
				Title = "Error",
				Message = ex.Message,
				ToastLevel = ToastLevel.Error,
			});

			// An error closes the modal as cancelled, so the opener adds nothing.
			Close();
		}
		finally
		{
			this.IsLoading = false;
		}
	}

	public void Close()
		=> this.modalService.Close(ModalResponse.Cancel);

	#endregion Methods

	#region Helper Methods

	private async Task<IEnumerable<SelectOptionViewModel>> GetSelectableVirtualizations()
    {
        var virtualizations = await serviceFactory.CreateVirtualizationsService().List();

        // Value is the ID as a string and Text is the entry's Product field. IsSelected is never
        // set, so no option is preselected.
        return virtualizations.Items.Select(x => new SelectOptionViewModel()
        {
            Value = x.ID.ToString(),
            Text = x.Product,
        });
    }

    #endregion Helper Methods

    #region Form Properties

    public bool IsLoading { get; private set; }

    [Required]
    public int ProductID { get; private set; }

    [Required]
    public int ProductVersionID { get; private set; }

    /// <summary>
    /// Stays 0 until the user picks an option.
    /// </summary>
    [Required]
    public int VirtualizationID { get; set; }

	public string Notes { get; set; }

    #endregion Form Properties

    #region Display Properties
    
    /// <summary>
    /// Starts empty, so the select renders with no options until Load completes.
    /// </summary>
    public IEnumerable<SelectOptionViewModel> SelectableVirtualizations { get; private set; } = new List<SelectOptionViewModel>(); 

    #endregion Display Properties
}
