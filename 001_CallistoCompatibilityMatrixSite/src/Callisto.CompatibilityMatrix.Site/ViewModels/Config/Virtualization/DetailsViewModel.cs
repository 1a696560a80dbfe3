/*
 * Loads one virtualization record by id and copies its ID and Product onto public properties for
 * display. IsLoading is raised around the fetch.
 */
using Callisto.CompatibilityMatrix.Site.Services;
using DTOs = Callisto.CompatibilityMatrix.Shared.Model.Config.Virtualization;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.Virtualization;

internal class DetailsViewModel
{
    private readonly IServiceFactory serviceFactory;

    public int ID { get; set; }

    public string? Product { get; set; }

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
                .CreateVirtualizationsService()
                .Get(id);

            ID = response.ID;
            Product = response.Product;
        }
        finally
        {
            // IsLoading clears even when Get throws, but the exception is not caught and reaches
            // the caller.
            IsLoading = false;
        }
    }
}
