/*
 * Collects input for a new product version inside a modal. Load only records the owning product's
 * ID. Save turns the form into a create DTO and posts it to the product versions service under
 * that product. On success it closes the modal with Ok and the created version, which a caller
 * such as the product DetailsViewModel's AddVersion adds to its list. On failure it shows the
 * exception message and closes the modal as cancelled.
 */
using System.ComponentModel.DataAnnotations;
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion;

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
	/// Nothing is fetched here. The method is synchronous and returns a completed task.
	/// </summary>
	public Task Load(int productID)
	{
        this.ProductID = productID;

		return Task.CompletedTask;
	}

	public async Task Save()
	{
		try
		{
			this.IsLoading = true;

			// ToCreateDto builds the request from the current form values. Its mapping logic lives
			// elsewhere.
			var createDto = this.ToCreateDto();

			var productVersion = await this.serviceFactory.CreateProductVersionsService().Create(this.ProductID, createDto);

			this.toastService.Show(new ToastOptions
			{
				Title = "Success",
				Message = "Version was created successfully!",
				ToastLevel = ToastLevel.Success,
			});

			// The created version goes back as the Ok payload, and the opener adds it to its list.
			this.modalService.Close(new ModalResponse(ModalResult.Ok, productVersion));
		}
		catch (Exception ex)
		{
			this.toastService.Show(new ToastOptions
			{
				Title = "Error",
				Message = ex.Message,
				ToastLevel = ToastLevel.Error,
			});

			// An error also closes the modal as cancelled, so the opener adds nothing.
			Close();
		}
		finally
		{
			IsLoading = false;
		}
	}

	public void Close()
		=> this.modalService.Close(ModalResponse.Cancel);

	#endregion Methods

	#region Form Properties
	
	public bool IsLoading { get; private set; }

	[Required]
    public int ProductID { get; private set; }

	[Required]
	[StringLength(200)]
	public string Version { get; set; }

	[Required]
	[StringLength(200)]
	public string Name { get; set; }

	public string Description { get; set; }

	public DateTime? ReleaseDT { get; set; }

	public ProductVersionVisibility Visibility { get; set; }

	public bool IsLifecycleScheduleVisible { get; set; }

    #endregion Form Properties
}
