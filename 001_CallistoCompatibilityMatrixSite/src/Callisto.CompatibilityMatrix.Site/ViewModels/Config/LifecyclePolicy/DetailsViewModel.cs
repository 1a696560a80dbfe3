/*
 * Fetches one lifecycle policy by integer id and exposes its ID and Name for display. IsLoading is
 * set around the call and reset in finally. A failing fetch is not caught and surfaces to whoever
 * awaits Load.
 */
using System;
using System.Threading.Tasks;
using Callisto.CompatibilityMatrix.Site.Services;

namespace Callisto.CompatibilityMatrix.Site.ViewModels.Config.LifecyclePolicy;

class DetailsViewModel
{
    private readonly IServiceFactory serviceFactory;

    public DetailsViewModel(IServiceFactory serviceFactory)
    {
        this.serviceFactory = serviceFactory ?? throw new ArgumentNullException(nameof(serviceFactory));
    }

    public async Task Load(int id)
    {
        try
        {
            IsLoading = true;

            var result = await this.serviceFactory.CreateLifecyclePoliciesService().Get(id);

            ID = result.ID;
            Name = result.Name;
        }
        finally
        {
            IsLoading = false;
        }
    }
    public int ID { get; set; }
    public string Name { get; set; }
    public bool IsLoading { get; set; }
}
