/*
 * Holds the state of a product details page and runs the actions on the product's version list.
 * Load fetches the product through a products service from the service factory and maps it into
 * this same instance. AddVersion, DeleteVersion and CloneVersion each go through a modal or the
 * product versions service, then change the in-memory Versions collection so the page shows the
 * result without a reload. Delete and clone failures become error toasts. Load and AddVersion have
 * no catch, so their exceptions reach the caller.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.ProductVersion;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product;

internal class DetailsViewModel
{
    #region Fields

	/// <summary>
	/// Also passed to the mapping calls, so each version summary built here can open its own edit
	/// modal.
	/// </summary>
	private readonly IModalService modalService;
	private readonly IToastService toastService;
	private readonly IServiceFactory serviceFactory;

	#endregion Fields

    #region Constructor

	public DetailsViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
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
			// The flag is cleared in the finally block, so a failed fetch does not leave the page
			// stuck in a loading state.
			IsLoading = true;

			// Set before the fetch, so the property holds the requested ID even if Get throws.
			// AddVersion later passes this value to the Create modal.
			this.ProductID = productID;

            var dto = await this.serviceFactory.CreateProductsService().Get(productID);

            // The return value is ignored, and this instance is passed in. The mapping is relied
            // on to write the product's fields and versions into this object.
            dto.ToDetailsViewModel(
                this,
                this.modalService);
		}
		finally
		{
			IsLoading = false;
		}
	}

    public async Task AddVersion()
    {
        // The parameter key comes from nameof, so it stays in step with the Create component's
        // ProductID property.
        var modalResponse = await this.modalService.Show<Create>("Add Version", new Dictionary<string, object>
        {
            [nameof(Create.ProductID)] = this.ProductID,
        });

        if (modalResponse.Result == ModalResult.Ok)
        {
            // Only a version SummaryModel payload is added. An Ok result carrying any other data
            // changes nothing.
            if (modalResponse.Data is Shared.Model.Products.ProductVersion.SummaryModel productVersion)
            {
                var vm = productVersion.ToSummaryViewModel(
                    modalService: this.modalService);

                this.Versions.Add(vm);
            }
        }
    }

    public async Task DeleteVersion(ProductVersion.SummaryViewModel vm)
    {
        var options = new Dictionary<string, object>
        {
            ["Message"] = $"Are you sure you wish to delete '{vm.Name}'? This action cannot be undone.",
            ["ModalLevel"] = ConfirmModalLevel.Warning,
        };

        var modalResponse = await this.modalService.Show<ConfirmModalContent>($"Delete '{vm.Name}'?", options);

        // Any result other than Yes, including a dismissed modal, ends the method before the
        // service is called.
        if (modalResponse.Result != ModalResult.Yes)
        {
            // If the user didn't select 'Yes', then we're done.
            return;
        }

        try
        {
            await this.serviceFactory.CreateProductVersionsService().Delete(vm.ProductID, vm.ProductVersionID);

            // The row is removed only after the service call returns, so a failed delete leaves it
            // in the list. Removal matches the exact instance passed in, so vm must come from
            // Versions.
            this.Versions.Remove(vm);

            this.toastService.Show(new ToastOptions
            {
                Title = $"Delete Successful!",
                Message = $"'{vm.Name}' was successfully deleted.",
                ToastLevel = ToastLevel.Success,
            });
        }
        catch (Exception)
        {
            // Any exception is swallowed here. The user sees a fixed message, not the exception
            // detail.
            this.toastService.Show(new ToastOptions
            {
                Title = $"Error",
                Message = $"An error occurred during the delete.",
                ToastLevel = ToastLevel.Error,
            });
        }
    }

    public async Task CloneVersion(ProductVersion.SummaryViewModel vm)
    {
        try
        {
            // Marks only this row as busy. The finally block resets it whether the clone succeeds
            // or fails.
            vm.IsLoading = true;

            var productVersion = await this.serviceFactory.CreateProductVersionsService().Clone(vm.ProductID, vm.ProductVersionID);

            var versionVM = productVersion.ToSummaryViewModel(
                this.modalService);

            // The clone is appended to the end of the list. The toast names the source version,
            // not the new one.
            this.Versions.Add(versionVM);

            this.toastService.Show(new ToastOptions
            {
                Title = $"Clone Successful!",
                Message = $"'{vm.Name}' was successfully cloned.",
                ToastLevel = ToastLevel.Success,
            });
        }
        catch (Exception)
        {
            this.toastService.Show(new ToastOptions
            {
                Title = $"Error",
                Message = $"An error occurred during the clone.",
                ToastLevel = ToastLevel.Error,
            });
        }
        finally
        {
            vm.IsLoading = false;
        }
    }

    #endregion Methods

    #region Properties

	public int ProductID { get; set; }

    public string Name { get; set; }

    public int ProductTypeID { get; set; }

    /// <summary>
    /// Initialised to an empty object so bindings have something to read before Load fills it.
    /// </summary>
    public Config.ProductType.SummaryViewModel ProductType { get; set; } = new Config.ProductType.SummaryViewModel();

    public bool IsDiscontinued { get; set; }

    public DateTime? DiscontinuedDT { get; set; }

    public string DiscontinuedAssistanceText { get; set; }

    public string LifecycleNotes { get; set; }

    public bool IsLoading { get; set; }

    /// <summary>
    /// Starts as an empty List so Add and Remove work even before Load replaces or fills it.
    /// </summary>
    public ICollection<ProductVersion.SummaryViewModel> Versions { get; set; } = new List<ProductVersion.SummaryViewModel>();

    #endregion Properties
}
