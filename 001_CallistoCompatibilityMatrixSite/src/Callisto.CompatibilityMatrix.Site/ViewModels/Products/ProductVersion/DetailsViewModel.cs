using Callisto.AspNetCore.Components.Blazor;
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersion;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersion;

/// <summary>
/// Read-only view state for a single product version page. Load fetches the version by product and
/// version ID and maps it into this instance along with the modal service. VisibilityDescription
/// turns the Visibility enum into display text.
/// </summary>
public class DetailsViewModel
{
    #region Fields

    private readonly IModalService modalService;
    private readonly IServiceFactory serviceFactory;

    #endregion Fields

    #region Constructor

    public DetailsViewModel(IModalService modalService, IServiceFactory serviceFactory)
	{
		this.modalService = modalService ?? throw new ArgumentNullException(nameof(modalService));
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

	#endregion Constructor

	#region Methods

	public async Task Load(int productID, int productVersionID)
	{
		try
		{
			IsLoading = true;

            // The finally block clears IsLoading even if this fetch throws.
            var dto = await this.serviceFactory.CreateProductVersionsService().Get(productID, productVersionID);

            // The return value is ignored. The mapping is relied on to fill this object's
            // properties, including the nested Product summary, which receives the modal service.
            dto.ToDetailsViewModel(
                this,
                this.modalService);
		}
		finally
		{
			IsLoading = false;
		}
	}

	#endregion Methods

	#region Properties

	public int ProductID { get; set; }

	public int ProductVersionID { get; set; }

	public bool IsLoading { get; private set; }

	public string Version { get; set; }

	/// <summary>
	/// Has no initialiser, so it stays null until Load's mapping assigns it.
	/// </summary>
	public Product.SummaryViewModel Product { get; set; }

	public string Name { get; set; }

	public string Description { get; set; }

	public DateTime? ReleaseDT { get; set; }

	public ProductVersionVisibility Visibility { get; set; }

	public string VisibilityDescription
	{
		get
		{
			// For example, ProductReviewers yields "Product Reviewers". A value outside the three
			// listed cases yields an empty string, not an exception.
			return this.Visibility switch
			{
				ProductVersionVisibility.ProductAdministrators => "Product Administrators",
				ProductVersionVisibility.ProductReviewers => "Product Reviewers",
				ProductVersionVisibility.Everyone => "Everyone",
				_ => string.Empty,
			};
		}
	}

	public bool IsLifecycleScheduleVisible { get; set; }

    #endregion Properties
}
