/*
 * Loads one product type by ID from the product types service and copies its ID and Name onto this
 * view model for display.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Config.ProductType;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.ProductType;

internal class DetailsViewModel
{
    private readonly IServiceFactory serviceFactory;

    public int ID { get; set; }

    public string Name { get; set; }

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int id)
    {
        // There is no catch here: a failed Get propagates to the caller, while finally still
        // clears IsLoading.
        try
        {
            this.IsLoading = true;

            var service = this.serviceFactory.CreateProductTypesService();

            var response = await service.Get(id);

            this.ID = response.ID;
            this.Name = response.Name;
        }
        finally
        {
            this.IsLoading = false;
        }
    }

    public bool IsLoading { get; set; }
}
