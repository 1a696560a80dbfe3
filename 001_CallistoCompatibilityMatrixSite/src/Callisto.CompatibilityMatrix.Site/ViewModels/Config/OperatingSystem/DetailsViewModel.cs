/*
 * Reads one operating system by ID through the operating systems service and copies its ID, Name
 * and SortOrder onto this view model. IsLoading is true only while the fetch is awaited.
 */
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.OperatingSystem;

internal class DetailsViewModel
{
    private readonly IServiceFactory serviceFactory;

    public DetailsViewModel(
        IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public int ID { get; set; }

    public string Name { get; set; } = default!;

    public int SortOrder { get; set; } = default!;

    public bool IsLoading { get; set; } = false;

    public async Task Load(int id)
    {
        try
        {
            IsLoading = true;

            var result = await serviceFactory
                .CreateOperatingSystemsService()
                .Get(id);

            this.ID = result.ID;
            this.Name = result.Name;
            this.SortOrder = result.SortOrder;
        }
        finally
        {
            IsLoading = false;
        }
    }
}
