/*
 * Loads one application publishing product by ID for display, copying ID and Name from the service
 * response. IsLoading wraps the call; failures are not caught here and propagate to the caller,
 * with IsLoading reset in the finally block.
 */
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ApplicationPublishingProduct;

internal class DetailsViewModel
{
    private readonly IServiceFactory serviceFactory;

    public int ID { get; set; }

    public string? Name { get; set; }

    public bool IsLoading { get; set; }

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int id)
    {
        try
        {
            IsLoading = true;

            var response = await serviceFactory
                .CreateApplicationPublishingProductsService()
                .Get(id);

            ID = response.ID;
            Name = response.Name;
        }
        finally
        {
            IsLoading = false;
        }
    }
}
