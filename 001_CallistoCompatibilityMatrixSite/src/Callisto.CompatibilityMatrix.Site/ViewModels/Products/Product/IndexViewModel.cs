/*
 * Backs the product list page. Load pulls every product summary from the products service and
 * wraps each one in a SummaryViewModel that carries the modal service. Add and Delete keep
 * Summaries in step with the server by appending or removing rows after a modal or service call
 * succeeds. Delete failures become toasts. Load and Add let their exceptions propagate.
 */
using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Site.Components.Products.Product;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.Product;

internal class IndexViewModel
{
    #region Fields

	private readonly IModalService modalService;
	private readonly IToastService toastService;
	private readonly IServiceFactory serviceFactory;

	#endregion Fields

	#region Constructor

	public IndexViewModel(IModalService modalService, IToastService toastService, IServiceFactory serviceFactory)
	{
		this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
		this.toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
		this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
	}

	#endregion Constructor

    #region Methods

	public async Task Load()
	{
		try
		{
			this.IsLoading = true;

			// The finally block clears IsLoading even when List throws.
			var dtos = await this.serviceFactory.CreateProductsService().List();

			// Replaces the whole collection with a new List, so rows added before a reload are
			// discarded. Each mapped row gets this modal service so its own Edit can open a modal.
			this.Summaries = dtos.Select(x => x.ToSummaryViewModel(this.modalService)).ToList();
		}
		finally
		{
			this.IsLoading = false;
		}
	}

	public async Task Add()
	{
		// The Create modal is opened with no parameters.
		var modalResponse = await this.modalService.Show<Create>("Add Product");

		if (modalResponse.Result == ModalResult.Ok)
		{
			// Only a product SummaryModel in the response is turned into a new row. Any other
			// payload is ignored.
			if (modalResponse.Data is Shared.Model.Products.Product.SummaryModel product)
			{
				var vm = product.ToSummaryViewModel(
					modalService: this.modalService);

				this.Summaries.Add(vm);
			}
		}
	}

    public async Task Delete(SummaryViewModel vm)
    {
        var options = new Dictionary<string, object>
        {
            ["Message"] = $"Are you sure you wish to delete '{vm.Name}'? This action cannot be undone.",
            ["ModalLevel"] = ConfirmModalLevel.Warning,
        };

        var modalResponse = await this.modalService.Show<ConfirmModalContent>($"Delete '{vm.Name}'?", options);

        // Anything but Yes stops here, before the service is called.
        if (modalResponse.Result != ModalResult.Yes)
        {
            // If the user didn't select 'Yes', then we're done.
            return;
        }

        try
        {
            await this.serviceFactory.CreateProductsService().Delete(vm.ProductID);

            // Runs only after the service delete returns. Removal matches this exact instance, so
            // vm must be one of the Summaries items.
            this.Summaries.Remove(vm);

            this.toastService.Show(new ToastOptions
            {
                Title = $"Delete Successful!",
                Message = $"'{vm.Name}' was successfully deleted.",
                ToastLevel = ToastLevel.Success,
            });
        }
        catch (Exception)
        {
            // Any exception is caught, and a generic message is shown instead of its detail.
            this.toastService.Show(new ToastOptions
            {
                Title = $"Error",
                Message = $"An error occurred during the delete.",
                ToastLevel = ToastLevel.Error,
            });
        }
    }

    #endregion Methods

    #region Properties

    public bool IsLoading { get; private set; }

    public ICollection<SummaryViewModel> Summaries { get; set; } = new List<SummaryViewModel>();

	#endregion Properties

}
