/*
 * Binds the product version part client to the remote-client-technology-dbmses segment with int
 * keys. Create and Update use separate models, and every call is inherited.
 */
using Callisto.CompatibilityMatrix.Shared.Model.Products.ProductVersionRemoteClientTechnologyDbms;

namespace Callisto.CompatibilityMatrix.Site.Services.Api;

internal class ProductVersionRemoteClientTechnologyDbmsesService : ProductVersionPartService<int, DetailsModel, SummaryModel, CreateModel, UpdateModel>, IProductVersionRemoteClientTechnologyDbmsesService
{
    public ProductVersionRemoteClientTechnologyDbmsesService(HttpClient http)
        : base(http, "remote-client-technology-dbmses")
    {
    }
}
