/*
 * Loads one product version revision for read-only display. Load gets it by product, version and
 * revision ID and passes this instance and productID to ToDetailsViewModel.
 */
#nullable enable

using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Products.ProductVersionRevision;

internal class DetailsViewModel
{
    private readonly IServiceFactory serviceFactory;

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int productID, int productVersionID, int productVersionRevisionID)
    {
        // There is no catch, so errors reach the caller; IsLoading is cleared either way.
        try
        {
            IsLoading = true;

            var service = serviceFactory.CreateProductVersionRevisionsService();

            var model = await service.Get(productID, productVersionID, productVersionRevisionID);

            model.ToDetailsViewModel(productID, this);
        }
        finally
        {
            IsLoading = false;
        }
    }

    public int ProductID { get; set; }
    public int ProductVersionID { get; set; }
    public int ProductVersionRevisionID { get; set; }
    /// <summary>
    /// Unlike the create and update forms, this is not nullable, so it reads DateTime.MinValue
    /// until it is set.
    /// </summary>
    public DateTime RevisionDT { get; set; }
    public string? RevisedBy { get; set; }
    public string? Notes { get; set; }
    public bool IsSystem { get; set; }
    public bool IsLoading { get; private set; }
}
