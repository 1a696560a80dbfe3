/*
 * Loads one mobile BES license by its Guid id through the service and copies its ID and Name for
 * display. IsLoading brackets the call and is cleared in finally. Errors are not caught, so they
 * pass on to the caller.
 */
using System;
using System.Threading.Tasks;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.MobileBESLicense;

class DetailsViewModel
{
    private readonly IServiceFactory serviceFactory;

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(Guid id)
    {
        try
        {
            IsLoading = true;

            var result = await this.serviceFactory.CreateMobileBESLicensesService().Get(id);

            ID = result.ID;
            Name = result.Name;
        }
        finally
        {
            IsLoading = false;
        }
    }
    public Guid ID { get; set; }
    public string Name { get; set; }
    public bool IsLoading { get; set; }
}
